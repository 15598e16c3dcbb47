/*
 * Declares the P/Invoke surface of the native device library: three cdecl callback delegate types
 * and the library's entry points, each mapped by EntryPoint to a managed name. Most entry points
 * are public extern methods called directly. The ones that return pointers or take raw buffers are
 * private and wrapped by managed methods that copy strings and bytes across. Functions that return
 * bool are marshaled as a one-byte value, and out parameters are filled by the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace PelbeNor
{
    /// <summary>
    /// These are callback types passed to native code as function pointers. Each instance must stay
    /// referenced by its caller for as long as the native side may invoke it, or the garbage
    /// collector can reclaim it.
    /// </summary>
    [UnmanagedFunctionPointer( CallingConvention.Cdecl )]
    public delegate void ConnectedCallback( int status );

    /// <summary>
    /// TestDataPtr arrives as a raw IntPtr, which the callback has to read with Marshal itself.
    /// </summary>
    [UnmanagedFunctionPointer( CallingConvention.Cdecl )]
    public delegate void TestResultCallback( int state, IntPtr TestDataPtr, bool sessionResult );

    /// <summary>
    /// UpdateFWDlg casts state to ISPState and computes its percentage from bytes and totalBytes.
    /// </summary>
    [UnmanagedFunctionPointer( CallingConvention.Cdecl )]
    public delegate void FlashUpdteProgressCallback( int state, uint bytes, uint totalBytes );

    public class DFS100 {
        private const string DllFilePath = "device100.wtq";

        /// <summary>
        /// Registers connectedCb with the native library as a function pointer; the bool is the
        /// native one-byte result.
        /// </summary>
        [DllImport( DllFilePath, EntryPoint = "DFSInit", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Init( [MarshalAs( UnmanagedType.FunctionPtr )]ConnectedCallback connectedCb );

        [DllImport( DllFilePath, EntryPoint = "DFSStartTest", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool StartTest( int patternNumber, int millisecondsTimeout, [MarshalAs( UnmanagedType.FunctionPtr )]TestResultCallback testResultCb );

        [DllImport( DllFilePath, EntryPoint = "DFSStopTest", CallingConvention = CallingConvention.Cdecl )]
        public static extern void StopTest();

        /// <summary>
        /// ConfigForm calls this with its BPM and Amplitude, right after SetDefaultPattern, when it
        /// closes while connected.
        /// </summary>
        [DllImport( DllFilePath, EntryPoint = "DFSSetNSRWaveform", CallingConvention = CallingConvention.Cdecl )]
        public static extern void SetNSRWaveform( int bpm, double amplitude );

        [DllImport( DllFilePath, EntryPoint = "DFSGetRawToVoltageCalibrationData", CallingConvention = CallingConvention.Cdecl )]
        public static extern void GetRawToVoltageCalibrationData( out double gain, out double offset );

        [DllImport( DllFilePath, EntryPoint = "DFSGetResistance", CallingConvention = CallingConvention.Cdecl )]
        public static extern double GetResistance();

        [DllImport( DllFilePath, EntryPoint = "DFSReadBatteryVoltage", CallingConvention = CallingConvention.Cdecl )]
        public static extern double ReadBatteryVoltage();

        [DllImport( DllFilePath, EntryPoint = "DFSGetSampleRate", CallingConvention = CallingConvention.Cdecl )]
        public static extern int GetSampleRate();

        [DllImport( DllFilePath, EntryPoint = "DFSConnect", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Connect( int portnumber, uint millisecondsTimeout );

        [DllImport( DllFilePath, EntryPoint = "DFSFree", CallingConvention = CallingConvention.Cdecl )]
        public static extern void Free();

        [DllImport( DllFilePath, EntryPoint = "DFSGetDeviceInformation", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool GetDeviceInformation( out MODEL_INFORMATION modelInfo );

        [DllImport( DllFilePath, EntryPoint = "DFSGetHWInformation", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool GetHWInformation( out HW_INFORMATION hwInfo );


        /// <summary>
        /// Private because it returns a raw pointer; GetSerialNumber turns that pointer into a
        /// string.
        /// </summary>
        [DllImport( DllFilePath, EntryPoint = "DFSGetSerialNumber", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl )]
        private static extern IntPtr DFSGetSerialNumber();

        [DllImport( DllFilePath, EntryPoint = "DFSGetDefaultPattern", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool GetDefaultPattern( out int pattern );

        [DllImport( DllFilePath, EntryPoint = "DFSSetDefaultPattern", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool SetDefaultPattern( int pattern );

        [DllImport( DllFilePath, EntryPoint = "DFSSetDeviceHandle", CallingConvention = CallingConvention.Cdecl )]
        public static extern void SetDeviceHandle( IntPtr handle );



        [DllImport( DllFilePath, EntryPoint = "DFSGetAutoOffTime", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool GetAutoOffTime( out int time );

        [DllImport( DllFilePath, EntryPoint = "DFSSetAutoOffTime", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool SetAutoOffTime( int time );

        [DllImport( DllFilePath, EntryPoint = "DFSSetECGTestPatternEx", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool SetECGTestPatternEx( int beforePatternNumber, int afterPatternNumber );

        [DllImport( DllFilePath, EntryPoint = "DFSGetECGTestPatternEx", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool GetECGTestPatternEx( out int beforePatternNumber, out int afterPatternNumber );


        /// <summary>
        /// file is marshaled as an ANSI string, and mainVer and subVer are passed by reference so
        /// the native side can fill them.
        /// </summary>
        [DllImport( DllFilePath, EntryPoint = "DFSUpdateFwLoadBinFile", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl )]
        public static extern int UpdateFwLoadBinFile( string file, ref int mainVer, ref int subVer );

        /// <summary>
        /// UpdateFWDlg calls this from a worker thread and receives progress through cb until the
        /// call returns.
        /// </summary>
        [DllImport( DllFilePath, EntryPoint = "DFSUpdateFwBurnBinFile", CallingConvention = CallingConvention.Cdecl )]
        public static extern int UpdateFwBurnBinFile( [MarshalAs( UnmanagedType.FunctionPtr )]FlashUpdteProgressCallback cb );


        /// <summary>
        /// data must point to at least size bytes of unmanaged memory; ReadLicenseKey supplies a
        /// 16-byte block.
        /// </summary>
        [DllImport( DllFilePath, EntryPoint = "DFSReadLicenseKey", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        private static extern bool DFSReadLicenseKey( IntPtr data, int size );

        [DllImport( DllFilePath, EntryPoint = "DFSWriteLicenseKey", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        private static extern bool DFSWriteLicenseKey( byte[] data, int size );

        [DllImport( DllFilePath, EntryPoint = "DFSSavePatternRawData", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool SavePatternRawData( int patternNumber, double maxValue, double minValue, out double data, uint size, int sampleRate );

        [DllImport( DllFilePath, EntryPoint = "DFSGetVariableECGWaveformUsagePercent", CallingConvention = CallingConvention.Cdecl )]
        private static extern int DFSGetVariableECGWaveformUsagePercent( int listSize, int[] listWaveformSize, int[] listWaveformSampleRate );

        [DllImport( DllFilePath, EntryPoint = "DFSCheckLicence", CallingConvention = CallingConvention.Cdecl )]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool CheckLicence( int feature );

        [DllImport( DllFilePath, EntryPoint = "DFSGetDeviceID", CallingConvention = CallingConvention.Cdecl )]
        private static extern IntPtr DFSGetDeviceID();

        /// <summary>
        /// Marshal.PtrToStringAnsi copies the native ANSI string into a managed string and returns
        /// null for a null pointer.
        /// </summary>
        public static string GetSerialNumber() {
            return Marshal.PtrToStringAnsi( DFSGetSerialNumber() );
        }

        /// <summary>
        /// Allocates 16 bytes of unmanaged memory for the native call to fill. It copies them into
        /// a new array only when the call reports success and frees the block on both paths. A
        /// failed read returns null rather than an empty array.
        /// </summary>
        public static byte[] ReadLicenseKey() {
            IntPtr data = Marshal.AllocHGlobal( 16 );
            byte[] buffer = null;
            if( DFSReadLicenseKey( data, 16 ) ) {
                buffer = new byte[16];
                Marshal.Copy( data, buffer, 0, 16 );
            }
            Marshal.FreeHGlobal( data );
            return buffer;
        }

        /// <summary>
        /// The length sent to the native side is data.Length, so the whole array is written; a null
        /// array throws before the native call.
        /// </summary>
        public static bool WriteLicenseKey( byte[] data ) {
            return DFSWriteLicenseKey( data, data.Length );
        }

        /// <summary>
        /// Both arrays go to native code with size.Length as their shared count, so sampleRate
        /// needs at least as many entries as size.
        /// </summary>
        public static int GetVariableECGWaveformUsagePercent( int[] size, int[] sampleRate ) {
            return DFSGetVariableECGWaveformUsagePercent( size.Length, size, sampleRate );
        }

        /// <summary>
        /// Converts the native pointer the same way as GetSerialNumber.
        /// </summary>
        public static string GetDeviceID() {
            return Marshal.PtrToStringAnsi( DFSGetDeviceID() );
        }
    }
}
