using System;
using System.Runtime.InteropServices;

namespace zaltania.todvrms.lib
{
    /// <summary>
    /// COM interface of the H.264 encoder filter; every method returns an HRESULT that callers must
    /// check, since PreserveSig stops failures from becoming exceptions.
    /// </summary>
    [ComImport, Guid("A519B1EF-EB84-4a49-AE39-38DC4533EBC1"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMonogramX264
    {
        [PreserveSig]
        int SetBitrate(int bitrate_kbps);

        [PreserveSig]
        int GetConfig(out MonogramX264Config config);

        [PreserveSig]
        int SetConfig([In] ref MonogramX264Config config);

        [PreserveSig]
        int GetVideoProps(out MonogramX264VideoProps props);
    }

    /// <summary>
    /// Pack = 4 plus the explicit I1 and I4 sizes must reproduce the native struct byte for byte;
    /// reordering, adding or resizing a field corrupts every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MonogramX264Config
    {
        /// <summary>
        /// Enum values are list positions, not level numbers, so Level_3_1 is sent as 9, not 31.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public MonoAVCLevel level; /* AVC level */

        /* CPU config */
        [MarshalAs(UnmanagedType.I1)]
        public bool parallel;

        /* options for H264 */
        [MarshalAs(UnmanagedType.I1)]
        public bool cabac; /* entropy coding method. off = cavlc, on = cabac */
        /// <summary>
        /// One-byte bools sit between four-byte fields, so the packing inserts padding that the
        /// native side expects in the same places.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool interlaced; /* implicit interlacing needed */
        [MarshalAs(UnmanagedType.I1)]
        public bool deblocking; /* deblock filter */
        [MarshalAs(UnmanagedType.I4)]
        public MonoDeblockStrength deblock_strength; /* -6 to 6 */
        [MarshalAs(UnmanagedType.I1)]
        public bool au_delimiters; /* write AU delimiters */
        [MarshalAs(UnmanagedType.I1)]
        public bool annexb; /* output Annex-B H264, NALU start codes */

        /* for x264 lookahead */
        [MarshalAs(UnmanagedType.I4)]
        public MonoReferenceFrames reference_frames;
        /// <summary>
        /// key_int_min should not exceed key_int_max; neither is checked here.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int key_int_min; /* frames between keyframes, minimum */
        [MarshalAs(UnmanagedType.I4)]
        public int key_int_max; /* frames between keyframes, maximum */
        [MarshalAs(UnmanagedType.I4)]
        public MonoBFrames bframes; /* number of B frames */

        /* rate control */
        [MarshalAs(UnmanagedType.I4)]
        public MonoAVCRCMode rcmethod; //!< rate control method
        /// <summary>
        /// Read when rcmethod is AverageBitrate; const_qp applies to the constant modes instead.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int bitrate_kbps; //!< target bitrate in kbps
        [MarshalAs(UnmanagedType.I4)]
        public int tolerance_percent; //!< average bitrate tolerance
        /// <summary>
        /// qp_min, qp_max and const_qp are quantizers, where a lower value means higher quality and
        /// a larger output.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int qp_min; //!< minimum quantizer (allowance for 8-bit video)
        [MarshalAs(UnmanagedType.I4)]
        public int qp_max; //!< maximum quantizer (allowance for 8-bit video)
        [MarshalAs(UnmanagedType.I4)]
        public int const_qp; //!< constant quantizer (allowance for 8-bit video)

        /* partitions */
        [MarshalAs(UnmanagedType.I4)]
        public MonoAVCIntraPartitions partitions_intra; //!< intra partitions in I-frames
        [MarshalAs(UnmanagedType.I4)]
        public MonoAVCInterPartitions partitions_inter; //!< inter partitions in P-frames
        [MarshalAs(UnmanagedType.I4)]
        public MonoAVCSubpixel subpixel_refine; //!< Subpixel refinement level

        /* speed/quality tradeoffs */
        [MarshalAs(UnmanagedType.I1)]
        public bool bframes_pyramid; /* Hierarchical structure for B frames */
        /// <summary>
        /// Only matters when bframes is above Zero.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public MonoAdaptiveBFrames adaptive_b_frames; /* use adaptive bframe placement */
        [MarshalAs(UnmanagedType.I1)]
        public bool mixed_references; /* mixing of reference frames between P and B
						slices in a manner similar to weighted
						biprediction, enable for faster but lower
						quality encodes */
        [MarshalAs(UnmanagedType.I1)]
        public bool weighted_prediction; //!< weighted bipred/pred
    }

    /// <summary>
    /// Positional codes in ascending level order; inserting a member renumbers every later level.
    /// </summary>
    public enum MonoAVCLevel
    {
        Level_1 = 0,
        Level_1B = 1,
        Level_1_1 = 2,
        Level_1_2 = 3,
        Level_1_3 = 4,
        Level_2 = 5,
        Level_2_1 = 6,
        Level_2_2 = 7,
        Level_3 = 8,
        Level_3_1 = 9,
        Level_3_2 = 10,
        Level_4 = 11,
        Level_4_1 = 12,
        Level_4_2 = 13,
        Level_5 = 14,
        Level_5_1 = 15
    }

    /// <summary>
    /// Values are the signed strength sent as is, from -6 to 6, with zero as the default.
    /// </summary>
    public enum MonoDeblockStrength
    {
        Minus6_Weak = -6,
        Minus5 = -5,
        Minus4 = -4,
        Minus3 = -3,
        Minus2 = -2,
        Minus1 = -1,
        Normal0 = 0,
        Plus1 = 1,
        Plus2 = 2,
        Plus3 = 3,
        Plus4 = 4,
        Plus5 = 5,
        Plus6_Strong = 6,
    }

    /// <summary>
    /// Starts at One because at least one reference frame is required; zero is not a defined value.
    /// </summary>
    public enum MonoReferenceFrames
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9,
    }

    public enum MonoBFrames
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
    }

    /// <summary>
    /// Values are fixed by the encoder, so new modes must keep these numbers.
    /// </summary>
    public enum MonoAVCRCMode
    {
        AverageBitrate = 0,
        ConstantQuality = 1,
        ConstantRateFactor = 2,
    }

    public enum MonoAVCIntraPartitions
    {
        Low_16x16 = 0,
        High_4x4 = 1,
    }

    public enum MonoAVCInterPartitions
    {
        Low_16x16 = 0,
        Mid_16x16_8x8 = 1,
        High_16x16_8x8_4x4 = 2,
    }

    public enum MonoAVCSubpixel
    {
        NoSubpixel = 0,
        HalfPixelLow = 1,
        HalfPixelHigh = 2,
        QuarterPixelLow = 3,
        QuarterPixelHigh = 4,
    }

    public enum MonoAdaptiveBFrames
    {
        Disabled = 0,
        Fast = 1,
        Optimal = 2,
    }

    /// <summary>
    /// Returned by GetVideoProps; frame rate is fps_num over fps_den, so 30000 over 1001 gives
    /// about 29.97.
    /// </summary>
    public struct MonogramX264VideoProps
    {
        public int width;
        public int height;
        public int fps_num;
        public int fps_den;
    }
}
