/*
 * Wraps the native ECG raw-data library. A waveform request returns a native buffer, which
 * GetWaveformRawData copies into a managed double array and then releases through ECGFreeMemory.
 */
using System;
using System.Runtime.InteropServices;

namespace PelbeNor
{
    public class ECGRaw
    {
        private const string DllFilePath = "ECGRawx86.dll";

        [DllImport( DllFilePath, EntryPoint = "ECGConfigSignalChannel", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl )]
        public static extern void ConfigSignalChannel( string signal );

        [DllImport( DllFilePath, EntryPoint = "ECGGetWaveformRawData", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl )]
        private static extern IntPtr ECGGetWaveformRawData( RawFormat format, string filePath, double startTime, double endTime, out uint samplingFrequency, out uint dataSize );

        [DllImport( DllFilePath, EntryPoint = "ECGFreeMemory", CallingConvention = CallingConvention.Cdecl )]
        public static extern void FreeMemory( IntPtr buffer );

        /// <summary>
        /// Returns null when the native call gives no buffer. Otherwise length counts doubles, not
        /// bytes, because it is passed to Marshal.Copy as the element count. The native buffer is
        /// freed after the copy, so callers never hold it.
        /// </summary>
        public static double[] GetWaveformRawData( RawFormat format, string filePath, double startTime, double endTime, out uint samplingFrequency ) {
            uint length;
            IntPtr ptr = ECGGetWaveformRawData( format, filePath, startTime, endTime, out samplingFrequency, out length );
            if( ptr == IntPtr.Zero ) {
                return null;
            }

            double[] data = new double[length];
            Marshal.Copy( ptr, data, 0, ( int )length );
            FreeMemory( ptr );

            return data;
        }
    }
}
