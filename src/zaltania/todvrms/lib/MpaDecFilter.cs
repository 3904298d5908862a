/*
 * Declares a COM interface for tuning an audio decoder filter: output sample format,
 * normalization, boost, dynamic range control and speaker layout per source encoding, plus saving
 * settings and a transcoding switch. PreserveSig makes methods return HRESULTs or values directly
 * rather than having the runtime turn failures into exceptions. The enums supply argument values;
 * the AC3 and DTS mode enums pack a channel layout into their low bits and flags above it.
 */
using System;
using System.Runtime.InteropServices;

namespace zaltania.todvrms.lib
{
    /// <summary>
    /// Methods are called by vtable slot in declaration order, so reordering or removing members
    /// makes calls reach the wrong native method.
    /// </summary>
    [ComImport, Guid("AA62F354-1FA2-4b17-BD6C-AD52B5F028A9"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMpaDecFilter
    {
        // Default : SampleFormat_16bit
        [PreserveSig]
        int SetSampleFormat(MPCSampleFormat sf);
        [PreserveSig]
        MPCSampleFormat GetSampleFormat();

        // Default : TRUE
        [PreserveSig]
        int SetNormalize(bool fNormalize);
        /// <summary>
        /// The bool return marshals by default as a four-byte Win32 BOOL.
        /// </summary>
        [PreserveSig]
        bool GetNormalize();

        [PreserveSig]
        int SetSpeakerConfig(MPCAudioDecoderEnctype et, int sc);
        [PreserveSig]
        int GetSpeakerConfig(MPCAudioDecoderEnctype et);

        // Default : TRUE
        [PreserveSig]
        int SetDynamicRangeControl(MPCAudioDecoderEnctype et, bool fDRC);
        [PreserveSig]
        bool GetDynamicRangeControl(MPCAudioDecoderEnctype et);

        [PreserveSig]
        int SetBoost(float boost);
        [PreserveSig]
        float GetBoost();

        [PreserveSig]
        DolbyDigitalMode GetDolbyDigitalMode();		// Don`t work for AC3 decoder

        [PreserveSig]
        int SetAllowAlltypes(bool fAllTypes);
        [PreserveSig]
        bool GetAllowAlltypes();

        [PreserveSig]
        int SaveSettings(bool fSaveSettings);

        // Use for transcoding
        [PreserveSig]
        int UsedForTranscoding(bool fTranscoding);
    }

    public enum MPCAudioDecoderEnctype
    {
        AC3 = 0,
        DTS,
        AAC,
    }

    public enum MPCSampleFormat
    {
        PCM16,
        PCM24,
        PCM32,
        FLOAT32,
    }

    public enum DolbyDigitalMode
    {
        Unknown = 0,
        AC3 = 1,                    // standard AC3
        EAC3 = 2,                   // Dolby Digital Plus
        TrueHD = 3,                 // Dolby TrueHD
        MLP = 4,                    // Meridian Lossless Packing
    }

    /// <summary>
    /// The low four bits, selected by Channel_Mask, give the layout, and LFE and Adjust_Level are
    /// flags above them. Example: Front3Rear2 | LFE is 7 | 0x10 = 0x17, and 0x17 &amp; 0x0f gives
    /// back 7.
    /// </summary>
    public enum MPCAudioDecoderAC3Mode
    {
        Channel = 0,				// 1
        Mono = 1,					// 1+(C), default value when media type mismatch
        Stereo = 2,					// 2
        Front3 = 3,				// 3
        Front2Rear1 = 4,			// 3
        Front3Rear1 = 5,			// 4
        Front2Rear2 = 6,			// 4
        Front3Rear2 = 7,			// 5
        Channel1 = 8,				// 1+1
        Channel2 = 9,				// 1+2
        Dolby = 10,				// DolbySurround
        Channel_Mask = 0x0f,		// mask

        LFE = 0x10,				// C|MODE|LFE
        Adjust_Level = 0x20
    }

    /// <summary>
    /// Uses the same packing with a six-bit mask: Front3Rear2 | LFE is 9 | 0x80 = 0x89, and 0x89
    /// &amp; 0x3f gives 9.
    /// </summary>
    public enum MPCAudioDecoderDTSMode
    {
        Channel = 0,				// 1
        Mono = 1,					// 1+(C)
        Stereo = 2,				// 2
        Stereo_SumDiff = 3,		// LtRt Adjust
        Stereo_Total = 4,			// Auto-selected
        Front3 = 5,				// 3/0 
        Front2Rear1 = 6,			// 2/1
        Front3Rear1 = 7,			// 3/1
        Front2Rear2 = 8,			// 2/2
        Front3Rear2 = 9,			// 3/2
        Front4Rear2 = 10,			// 4/2
        Channel_Mask = 0x3f,		// mask

        LFE = 0x80,				// C|MODE|LFE
        Dolby = 101,
        Adjust_Level = 0x100
    }

    public enum MPCAudioDecoderAACMode
    {
        AsIs,
        Stereo,
    }
}
