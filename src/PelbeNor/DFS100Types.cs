/*
 * Declares the enumerations and sequential-layout structures used when exchanging data with the
 * device library. Each waveform-specific result begins with the shared TEST_RESULT header, and
 * field order sets the memory layout, so fields must not be reordered.
 */
using System;
using System.Runtime.InteropServices;

namespace PelbeNor
{
    /// <summary>
    /// File formats the waveform-file reader understands.
    /// </summary>
    public enum RawFormat {
        MivoZa
    }

    /// <summary>
    /// Members are numbered 0 to 5 in declaration order, so inserting or reordering members changes
    /// their values.
    /// </summary>
    public enum PulseWaveformType {
        PulseWaveformMDP,
        PulseWaveformMUD,
        PulseWaveformMTE,
        PulseWaveformBTE,
        PulseWaveformPBW,
        PulseWaveformRBW
    }

    /// <summary>
    /// Firmware update stages reported through FlashUpdteProgressCallback.
    /// </summary>
    public enum ISPState {
        Erase,
        Write,
        Verify,
        Update,
        WaitReconnect,
        Completed,
        ReConnectError
    }

    /// <summary>
    /// The header of every test result: data points to size ADC samples owned by the library.
    /// </summary>
    [StructLayout( LayoutKind.Sequential )]
    public struct TEST_RESULT {
        public int WaveformType;
        public uint size;
        public IntPtr data;
        public double J;
    }

    /// <summary>
    /// Figures of one phase: levels in volts, tilt as a fraction, time in seconds.
    /// </summary>
    [StructLayout( LayoutKind.Sequential )]
    public struct PHASE_RESULT {
        public double Max;
        public double Avg;
        public double Min;
        public double Tilt;
        public double Slope;
        public double Time;
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct TEST_RESULT_BTE {
        public TEST_RESULT TestResult;
        /// <summary>
        /// ByValArray with SizeConst 2 embeds exactly two PHASE_RESULT values inline rather than a
        /// pointer, so every BTE result carries both phases.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
        public PHASE_RESULT[] Phase;
        public double TDelta;
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct TEST_RESULT_PBW {
        public TEST_RESULT TestResult;
        /// <summary>
        /// The PBW handler reads Phase[0] and Phase[1] unconditionally, which this fixed size of
        /// two guarantees.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
        public PHASE_RESULT[] Phase;
        /// <summary>
        /// TDelta is in seconds and is multiplied by 1000 for display, while DutyCycle and
        /// Frequency are shown unscaled.
        /// </summary>
        public double TDelta;
        public double DutyCycle;
        public double Frequency;
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct TEST_RESULT_MDP {
        public TEST_RESULT TestResult;
        public double VMax;
        /// <summary>
        /// T50, T10 and Tr are in seconds; 0.004 is shown as 4.00 ms.
        /// </summary>
        public double T50;
        public double T10;
        public double Tr;
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct TEST_RESULT_MUD {
        public TEST_RESULT TestResult;
        public double V1Max;
        public double V2Max;
        public double T50;
        public double T10;
        public double Tr;
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct TEST_RESULT_MTE {
        public TEST_RESULT TestResult;
        public PHASE_RESULT Phase;
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct MODEL_INFORMATION {
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct HW_INFORMATION {
    }
}
