/*
 * Wraps a native test-result record, given as a pointer, in a managed object chosen by its
 * waveform type. ConvertTo reads the common TEST_RESULT header to get WaveformType, then builds
 * the matching subclass from the same pointer. Each subclass constructor first runs the base
 * constructor, which stores the header and copies the sample buffer into Data. It then replaces
 * the stored struct with its own wider layout, read from the same address. TestResult reaches the
 * shared header through that wider struct, and PulseTypeText gives a display name for the
 * waveform.
 */
using System;
using System.Runtime.InteropServices;
using PelbeNor;

namespace DormeVia
{
    public class PulseTestResult
    {
        protected object testResult;
        protected int[] data = new int[0];

        /// <summary>
        /// Marshals only the header to read WaveformType, then hands the same pointer to a
        /// subclass, which reads it again. The pointer must therefore stay valid until construction
        /// ends. A waveform value not listed here gets the base class, whose PulseTypeText is an
        /// empty string.
        /// </summary>
        public static PulseTestResult ConvertTo(IntPtr result)
        {
            PulseWaveformType pulseType = (PulseWaveformType)(((TEST_RESULT)Marshal.PtrToStructure(result, typeof(TEST_RESULT))).WaveformType);
            switch (pulseType)
            {
                case PulseWaveformType.PulseWaveformMDP:
                    return new PulseTestResultMDP(result);
                case PulseWaveformType.PulseWaveformMUD:
                    return new PulseTestResultMUD(result);
                case PulseWaveformType.PulseWaveformMTE:
                    return new PulseTestResultMTE(result);
                case PulseWaveformType.PulseWaveformBTE:
                    return new PulseTestResultBTE(result);
                case PulseWaveformType.PulseWaveformPBW:
                    return new PulseTestResultPBW(result);
                case PulseWaveformType.PulseWaveformRBW:
                    return new PulseTestResultRBW(result);
                default:
                    return new PulseTestResult(result);
            }
        }

        /// <summary>
        /// Leaves testResult null and data as the empty array; the subclasses' parameterless
        /// constructors chain to it.
        /// </summary>
        protected PulseTestResult()
        {

        }

        /// <summary>
        /// The local testResult hides the field. size ints are copied from the native buffer at
        /// testResult.data into a new managed array, so Data does not point into native memory.
        /// </summary>
        public PulseTestResult(IntPtr result)
        {
            TEST_RESULT testResult = (TEST_RESULT)Marshal.PtrToStructure(result, typeof(TEST_RESULT));
            this.testResult = testResult;
            // When size is zero nothing is copied, so Data stays empty.
            if (testResult.size != 0)
            {
                data = new int[testResult.size];
                Marshal.Copy(testResult.data, data, 0, (Int32)testResult.size);
            }
        }

        /// <summary>
        /// Unboxes the stored header. Subclasses override it because their field holds a wider
        /// struct, whose header sits in that struct's TestResult member.
        /// </summary>
        public virtual TEST_RESULT TestResult
        {
            get { return (TEST_RESULT)testResult; }

        }
        public virtual string PulseTypeText
        {
            get
            {
                return "";
            }
        }

        public int[] Data 
        {
            get { return data; }
        }
        /// <summary>
        /// Returns the boxed struct as stored: the waveform-specific struct, such as
        /// TEST_RESULT_BTE, when a subclass built the object, and TEST_RESULT otherwise.
        /// </summary>
        public object Result
        {
            get { return testResult; }
        }
    }

    public class PulseTestResultBTE : PulseTestResult
    {
        protected PulseTestResultBTE()
        {

        }
        public PulseTestResultBTE(IntPtr result)
            : base(result)
        {
            // Runs after the base constructor has filled Data from the header. It replaces the
            // stored header with the full BTE layout, which the TestResult override below casts
            // to.
            this.testResult = Marshal.PtrToStructure(result, typeof(TEST_RESULT_BTE));
        }

        public override TEST_RESULT TestResult
        {
            get { return ((TEST_RESULT_BTE)this.testResult).TestResult; }

        }

        public override string PulseTypeText
        {
            get
            {
                return "Biphasic Truncated Exponential";
            }
        }
    }
    public class PulseTestResultPBW : PulseTestResult
    {
        private PulseTestResultPBW()
        {

        }
        public PulseTestResultPBW(IntPtr result)
            : base(result)
        {
            this.testResult = Marshal.PtrToStructure(result, typeof(TEST_RESULT_PBW));
        }

        public override TEST_RESULT TestResult
        {
            get { return ((TEST_RESULT_PBW)this.testResult).TestResult; }
        }

        public override string PulseTypeText
        {
            get
            {
                return "Pulsed Biphasic Waveform";
            }
        }
    }
    /// <summary>
    /// Inherits the BTE TestResult override, so its testResult must hold a TEST_RESULT_BTE. Its
    /// constructor reads that layout, as the BTE constructor it chains to has already done.
    /// </summary>
    public class PulseTestResultRBW : PulseTestResultBTE
    {
        private PulseTestResultRBW()
        {

        }
        public PulseTestResultRBW(IntPtr result)
            : base(result)
        {
            this.testResult = Marshal.PtrToStructure(result, typeof(TEST_RESULT_BTE));
        }

        public override string PulseTypeText
        {
            get
            {
                return "Rectilinear Biphasic Waveform";
            }
        }
    }
    public class PulseTestResultMDP : PulseTestResult
    {
        private PulseTestResultMDP()
        {

        }
        public PulseTestResultMDP(IntPtr result)
            : base(result)
        {
            // testResult must be the MDP layout, or the cast in the TestResult override fails.
            this.testResult = Marshal.PtrToStructure(result, typeof(TEST_RESULT_MDP));
        }

        public override TEST_RESULT TestResult
        {
            get { return ((TEST_RESULT_MDP)this.testResult).TestResult; }
        }

        public override string PulseTypeText
        {
            get
            {
                return "Monophasic Damped";
            }
        }
    }
    public class PulseTestResultMUD : PulseTestResult
    {
        private PulseTestResultMUD()
        {

        }
        public PulseTestResultMUD(IntPtr result)
            : base(result)
        {
            this.testResult = Marshal.PtrToStructure(result, typeof(TEST_RESULT_MUD));
        }

        public override TEST_RESULT TestResult
        {
            get { return ((TEST_RESULT_MUD)this.testResult).TestResult; }

        }

        public override string PulseTypeText
        {
            get
            {
                return "Monophasic Under-damped";
            }
        }

    }
    public class PulseTestResultMTE : PulseTestResult
    {
        private PulseTestResultMTE()
        {

        }
        public PulseTestResultMTE(IntPtr result)
            : base(result)
        {
            // As in the other subclasses, Data comes from the base header, and only the stored
            // struct is replaced here.
            this.testResult = Marshal.PtrToStructure(result, typeof(TEST_RESULT_MTE));
        }

        public override TEST_RESULT TestResult
        {
            get { return ((TEST_RESULT_MTE)this.testResult).TestResult; }

        }

        public override string PulseTypeText
        {
            get
            {
                return "Monophasic Truncated Exponential";
            }
        }
    }
}
