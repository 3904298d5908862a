/*
 * Configures an H.264 encoder, an MP3 encoder and an audio decoder through their interfaces, then
 * reads the settings back and prints each step. Every call that returns an HRESULT goes through
 * Check, which throws a COMException on a negative value and otherwise reports success through
 * Report. Report raises the static Notification event, so nothing is printed until Main subscribes
 * its console writer. For each encoder, settings are edited on the value that GetConfig returns
 * and take effect only once they are passed back through SetConfig. Input formats are supplied by
 * each filter's Connect, and query results depend on it.
 */
using System;
using System.Runtime.InteropServices;
using stubs;
using zaltania.todvrms.lib;

namespace Example
{
    class Program
    {
        /// <summary>
        /// Has no subscriber until Main's first line, and Report's null-conditional call makes
        /// raising it with no subscriber a silent no-op.
        /// </summary>
        static event NotificationEventHandler Notification;

        static void Report(string message)
        {
            // The sender is typeof(Program) because a static method has no instance to pass.
            Notification?.Invoke(typeof(Program), new NotificationEventArgs(message));
        }

        static void Check(int hr, string step)
        {
            // An HRESULT is a failure only when negative, so positive success codes pass here just
            // as 0 does.
            if (hr < 0)
                throw new COMException(step + " failed", hr);
            Report(step + ": S_OK");
        }

        static void Main()
        {
            // This must come before the first Report, or the earlier messages are dropped.
            Notification += (sender, e) => Console.WriteLine(e.Message);

            // On Windows the filters are created from their CLSIDs, the decoder from MPC.AudioDecoder;
            // the stand-ins in stubs/ take their place here.
            var x264Filter = new MonogramX264Filter();
            IMonogramX264 x264 = x264Filter;
            Check(x264.GetConfig(out MonogramX264Config video), "H.264 GetConfig");
            video.level = MonoAVCLevel.Level_4_1;
            video.rcmethod = MonoAVCRCMode.AverageBitrate;
            video.bitrate_kbps = 4000;
            video.bframes = MonoBFrames.Two;
            Check(x264.SetConfig(ref video), "H.264 SetConfig");
            // This runs after SetConfig and overwrites bitrate_kbps, so with the filters used here
            // the GetConfig that follows reads back 6000 kbps, not the 4000 set above.
            Check(x264.SetBitrate(6000), "H.264 SetBitrate 6000");
            Check(x264.GetConfig(out video), "H.264 GetConfig");
            Report($"H.264: level {video.level}, {video.rcmethod} at {video.bitrate_kbps} kbps, {video.bframes} B frames");

            // This is called before Connect on purpose and bypasses Check, because a failure is
            // expected here. X8 prints the full 32-bit code in hex.
            int hr = x264.GetVideoProps(out MonogramX264VideoProps props);
            if (hr < 0)
                Report($"H.264: GetVideoProps before Connect failed with 0x{hr:X8}, not connected");
            // The frame rate is kept as a fraction: 30000/1001 is about 29.97 fps, which a whole
            // number cannot represent.
            x264Filter.Connect(new MonogramX264VideoProps { width = 1280, height = 720, fps_num = 30000, fps_den = 1001 });
            Check(x264.GetVideoProps(out props), "H.264 GetVideoProps");
            Report($"H.264: {props.width}x{props.height} at {props.fps_num}/{props.fps_den} fps");

            var mp3Filter = new MonogramMP3EncoderFilter();
            IMonogramMP3Encoder mp3 = mp3Filter;
            Check(mp3.GetConfig(out MP3Config audio), "MP3 GetConfig");
            audio.bitrate = 192;
            audio.mode = Mp3Mode.VBR;
            // The VBR range of 128 to 256 kbps surrounds the 192 kbps set above.
            audio.vbr_min = 128;
            audio.vbr_max = 256;
            audio.quality = Mp3Quality.Two;
            audio.joint_stereo = true;
            Check(mp3.SetConfig(ref audio), "MP3 SetConfig");
            Check(mp3.GetConfig(out audio), "MP3 GetConfig");
            Report($"MP3: {audio.bitrate} kbps, {audio.mode} {audio.vbr_min}-{audio.vbr_max}, quality {audio.quality}, joint stereo {audio.joint_stereo}");
            // At 48000 Hz, a frame of 1152 samples lasts 1152 / 48000 = 0.024 s, or 24 ms.
            mp3Filter.Connect(new MP3Info { samplerate = 48000, channels = 2, frame_size = 1152 });
            Check(mp3.GetInfo(out MP3Info info), "MP3 GetInfo");
            Report($"MP3: {info.samplerate} Hz, {info.channels} channels, {info.frame_size} samples a frame");

            var decoderFilter = new MpaDecFilter();
            IMpaDecFilter decoder = decoderFilter;
            Check(decoder.SetSampleFormat(MPCSampleFormat.PCM24), "Decoder SetSampleFormat");
            Check(decoder.SetSpeakerConfig(MPCAudioDecoderEnctype.AC3,
                (int)(MPCAudioDecoderAC3Mode.Stereo | MPCAudioDecoderAC3Mode.LFE)), "Decoder SetSpeakerConfig");
            Check(decoder.SetDynamicRangeControl(MPCAudioDecoderEnctype.AC3, false), "Decoder SetDynamicRangeControl");
            Check(decoder.SetBoost(1.5f), "Decoder SetBoost");
            Report($"Decoder: {decoder.GetSampleFormat()}, AC3 speakers 0x{decoder.GetSpeakerConfig(MPCAudioDecoderEnctype.AC3):X2}, " +
                $"AC3 dynamic range control {decoder.GetDynamicRangeControl(MPCAudioDecoderEnctype.AC3)}, boost {decoder.GetBoost()}");
            decoderFilter.Connect(DolbyDigitalMode.EAC3);
            Report($"Decoder: stream {decoder.GetDolbyDigitalMode()}");
        }
    }
}
