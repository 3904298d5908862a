/*
 * Imitates three native filter interfaces by keeping each setting in a field: every setter stores
 * its value and returns 0, and every getter returns what was stored. Connect records the input
 * format. Until Connect is called, GetVideoProps and GetInfo give a default value and a negative
 * not-connected code. MpaDecFilter keeps its per-encoding settings in three-slot arrays indexed by
 * the encoding type's value.
 */
using System;
using zaltania.todvrms.lib;

namespace stubs
{
    /// <summary>
    /// Stands in for the native H.264 encoder filter, a Windows DirectShow component that cannot
    /// run here.
    /// </summary>
    public class MonogramX264Filter : IMonogramX264
    {
        private const int VFW_E_NOT_CONNECTED = unchecked((int)0x80040209);

        private MonogramX264Config m_config;
        private MonogramX264VideoProps? m_input;

        /// <summary>Plays the part of DirectShow's pin connection.</summary>
        public void Connect(MonogramX264VideoProps input)
        {
            m_input = input;
        }

        public int SetBitrate(int bitrate_kbps)
        {
            m_config.bitrate_kbps = bitrate_kbps;
            return 0;
        }

        public int GetConfig(out MonogramX264Config config)
        {
            config = m_config;
            return 0;
        }

        public int SetConfig(ref MonogramX264Config config)
        {
            m_config = config;
            return 0;
        }

        public int GetVideoProps(out MonogramX264VideoProps props)
        {
            props = m_input.GetValueOrDefault();
            return m_input.HasValue ? 0 : VFW_E_NOT_CONNECTED;
        }
    }

    /// <summary>
    /// Stands in for the native MP3 encoder filter, a Windows DirectShow component that cannot run
    /// here.
    /// </summary>
    public class MonogramMP3EncoderFilter : IMonogramMP3Encoder
    {
        private const int VFW_E_NOT_CONNECTED = unchecked((int)0x80040209);

        private MP3Config m_config;
        private MP3Info? m_input;

        /// <summary>Plays the part of DirectShow's pin connection.</summary>
        public void Connect(MP3Info input)
        {
            m_input = input;
        }

        public int GetConfig(out MP3Config config)
        {
            config = m_config;
            return 0;
        }

        public int SetConfig(ref MP3Config config)
        {
            m_config = config;
            return 0;
        }

        public int GetInfo(out MP3Info props)
        {
            props = m_input.GetValueOrDefault();
            return m_input.HasValue ? 0 : VFW_E_NOT_CONNECTED;
        }
    }

    /// <summary>
    /// Stands in for the native MPEG audio decoder filter, a Windows DirectShow component that
    /// cannot run here.
    /// </summary>
    public class MpaDecFilter : IMpaDecFilter
    {
        private MPCSampleFormat m_sampleFormat = MPCSampleFormat.PCM16;
        private bool m_normalize = true;
        private readonly int[] m_speakerConfig = new int[3];
        private readonly bool[] m_drc = { true, true, true };
        private float m_boost;
        private DolbyDigitalMode m_mode = DolbyDigitalMode.Unknown;
        private bool m_allTypes;

        /// <summary>Plays the part of DirectShow's pin connection.</summary>
        public void Connect(DolbyDigitalMode stream)
        {
            m_mode = stream;
        }

        public int SetSampleFormat(MPCSampleFormat sf)
        {
            m_sampleFormat = sf;
            return 0;
        }

        public MPCSampleFormat GetSampleFormat()
        {
            return m_sampleFormat;
        }

        public int SetNormalize(bool fNormalize)
        {
            m_normalize = fNormalize;
            return 0;
        }

        public bool GetNormalize()
        {
            return m_normalize;
        }

        public int SetSpeakerConfig(MPCAudioDecoderEnctype et, int sc)
        {
            m_speakerConfig[(int)et] = sc;
            return 0;
        }

        public int GetSpeakerConfig(MPCAudioDecoderEnctype et)
        {
            return m_speakerConfig[(int)et];
        }

        public int SetDynamicRangeControl(MPCAudioDecoderEnctype et, bool fDRC)
        {
            m_drc[(int)et] = fDRC;
            return 0;
        }

        public bool GetDynamicRangeControl(MPCAudioDecoderEnctype et)
        {
            return m_drc[(int)et];
        }

        public int SetBoost(float boost)
        {
            m_boost = boost;
            return 0;
        }

        public float GetBoost()
        {
            return m_boost;
        }

        public DolbyDigitalMode GetDolbyDigitalMode()
        {
            return m_mode;
        }

        public int SetAllowAlltypes(bool fAllTypes)
        {
            m_allTypes = fAllTypes;
            return 0;
        }

        public bool GetAllowAlltypes()
        {
            return m_allTypes;
        }

        public int SaveSettings(bool fSaveSettings)
        {
            return 0;
        }

        public int UsedForTranscoding(bool fTranscoding)
        {
            return 0;
        }
    }
}
