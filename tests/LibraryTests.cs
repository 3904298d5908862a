/*
 * Checks the interop library in four independent tests. The first confirms that the identifier
 * classes' static fields load and are not null. The second and third confirm, through Marshal,
 * that the encoder structs match their native byte layout. The last two confirm that
 * speaker-config enums combine a channel layout with flag bits, and that the notification event
 * passes its sender and message through unchanged.
 */
using System;
using System.Runtime.InteropServices;
using DirectShowLib.DMO;
using DirectShowLib.MultimediaStreaming;
using Xunit;
using zaltania.todvrms.lib;

namespace MediaFilters.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void IdentifiersLoadAndVideoDecodersDiffer()
        {
            // GetFields returns public fields only, and GetValue(null) reads them as statics. Each
            // listed type's public fields must therefore be static, and reading them runs each
            // type's static initializer.
            foreach (Type type in new[] { typeof(MC), typeof(Haali), typeof(ArcSoft), typeof(MPC), typeof(Custom),
                typeof(MediaParamTimeFormat), typeof(MSPID) })
            {
                foreach (var field in type.GetFields())
                    Assert.NotNull(field.GetValue(null));
            }
            Assert.NotEqual(MC.VideoDecoder, MPC.VideoDecoder);
        }

        [Fact]
        public void X264ConfigMarshalsToNativeLayout()
        {
            var config = new MonogramX264Config
            {
                level = MonoAVCLevel.Level_3_1,
                cabac = true,
                deblock_strength = MonoDeblockStrength.Minus6_Weak,
            };
            // The struct must be exactly 80 bytes, and the buffer below is allocated to that size.
            Assert.Equal(80, Marshal.SizeOf<MonogramX264Config>());
            IntPtr ptr = Marshal.AllocHGlobal(80);
            try
            {
                // fDeleteOld is false because the freshly allocated buffer holds nothing to
                // release.
                Marshal.StructureToPtr(config, ptr, false);
                // level is read as four bytes at offset 0, and Level_3_1 is expected to hold the
                // value 9.
                Assert.Equal(9, Marshal.ReadInt32(ptr, 0));
                // cabac is a single byte at offset 5, with true written as 1.
                Assert.Equal(1, Marshal.ReadByte(ptr, 5));
                // Reading offset 8 as a signed int shows that deblock_strength keeps its negative
                // value, -6 for Minus6_Weak.
                Assert.Equal(-6, Marshal.ReadInt32(ptr, 8));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            // These offsets are checked without writing any data, so they pin the layout even for
            // fields left at their defaults.
            Assert.Equal(13, (int)Marshal.OffsetOf<MonogramX264Config>("annexb"));
            Assert.Equal(36, (int)Marshal.OffsetOf<MonogramX264Config>("bitrate_kbps"));
            Assert.Equal(77, (int)Marshal.OffsetOf<MonogramX264Config>("weighted_prediction"));
        }

        [Fact]
        public void Mp3StructsMarshalToNativeLayout()
        {
            Assert.Equal(24, Marshal.SizeOf<MP3Config>());
            // joint_stereo at 4 and mode at 8 leave three padding bytes after a one-byte bool.
            Assert.Equal(4, (int)Marshal.OffsetOf<MP3Config>("joint_stereo"));
            Assert.Equal(8, (int)Marshal.OffsetOf<MP3Config>("mode"));
            Assert.Equal(16, (int)Marshal.OffsetOf<MP3Info>("frames_done"));

            // A one-byte joint_stereo ignores the padding byte after it; a four-byte bool would read it.
            IntPtr ptr = Marshal.AllocHGlobal(24);
            try
            {
                // AllocHGlobal does not clear memory, so every byte is zeroed first, leaving byte
                // 5 as the only nonzero byte.
                for (int i = 0; i < 24; i++)
                    Marshal.WriteByte(ptr, i, 0);
                Marshal.WriteByte(ptr, 5, 1);
                // Byte 4, which holds joint_stereo, is still zero, so the result must be false.
                Assert.False(Marshal.PtrToStructure<MP3Config>(ptr).joint_stereo);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        [Fact]
        public void SpeakerConfigCombinesLayoutAndFlags()
        {
            // Stereo | LFE gives 0x12, and masking with Channel_Mask strips the LFE flag to
            // recover Stereo alone.
            int ac3 = (int)(MPCAudioDecoderAC3Mode.Stereo | MPCAudioDecoderAC3Mode.LFE);
            Assert.Equal(0x12, ac3);
            Assert.Equal(MPCAudioDecoderAC3Mode.Stereo, (MPCAudioDecoderAC3Mode)ac3 & MPCAudioDecoderAC3Mode.Channel_Mask);

            int dts = (int)(MPCAudioDecoderDTSMode.Stereo | MPCAudioDecoderDTSMode.LFE);
            // For DTS the same combination gives 0x82, so the LFE bit differs between the two
            // enums and their values must not be mixed.
            Assert.Equal(0x82, dts);
            Assert.Equal(MPCAudioDecoderDTSMode.Stereo, (MPCAudioDecoderDTSMode)dts & MPCAudioDecoderDTSMode.Channel_Mask);
            // DTS is 1, and MpaDecFilter uses this value as the slot index in its per-encoding
            // arrays.
            Assert.Equal(1, (int)MPCAudioDecoderEnctype.DTS);
        }

        /// <summary>
        /// This is raised below without a null check, so it relies on the subscription added at the
        /// start of the test.
        /// </summary>
        private event NotificationEventHandler Notification;

        [Fact]
        public void NotificationHandsSenderAndMessageAsPassed()
        {
            var seen = new System.Collections.Generic.List<(object, string)>();
            Notification += (sender, e) => seen.Add((sender, e.Message));
            Notification(this, new NotificationEventArgs("connected"));
            // A null message must reach the handler as null rather than failing or being replaced.
            Notification(this, new NotificationEventArgs(null));
            // The tuples are compared in order, so both the sequence of raises and each sender are
            // checked.
            Assert.Equal(new[] { ((object)this, "connected"), (this, (string)null) }, seen);
        }
    }
}
