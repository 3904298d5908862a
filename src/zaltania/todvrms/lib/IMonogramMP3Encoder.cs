/*
 * Describes a COM interface for reading and writing an MP3 encoder's settings as one MP3Config
 * block, and for reading its stream details as MP3Info. A caller can read the config, change
 * fields and pass the whole block back to SetConfig. Each method returns an HRESULT instead of
 * throwing.
 */
using System;
using System.Runtime.InteropServices;

namespace zaltania.todvrms.lib
{
    [ComImport, Guid("D78E4E80-BE09-4cbb-A20C-72945F74342B"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMonogramMP3Encoder
    {
        [PreserveSig]
        int GetConfig(out MP3Config config);

        [PreserveSig]
        int SetConfig([In] ref MP3Config config);

        [PreserveSig]
        int GetInfo(out MP3Info props);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MP3Config
    {
        public int bitrate;
        /// <summary>
        /// Marshalled as a single byte, so changing the type shifts every later field in the
        /// sequential layout.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool joint_stereo;
        public Mp3Mode mode;
        public int vbr_min;
        public int vbr_max;
        public Mp3Quality quality;

    }

    public enum Mp3Mode
    {
        CBR = 0,
        VBR = 1
    }

    public enum Mp3Quality
    {
        Zero_HighestSlowest = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four_Balanced = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine_LowestFastest = 9,
    }

    public struct MP3Info
    {
        public int samplerate;
        public int channels;
        public int frame_size;
        public long frames_done;
    }
}
