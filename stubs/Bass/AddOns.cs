// Stand-in for BASS add-ons (BASS_FX, BASSenc cast calls, BASSWMA) and placeholders for the
// add-on namespaces the program names only in `using` lines (BASSSFX, BASSCD, BASSASIO,
// BASSWASAPI). Effects are plain: their parameters are kept, no audio passes through them.
using System;

namespace Un4seen.Bass.AddOn.Fx
{
    public static class BassFx
    {
        public static int BASS_FX_GetVersion() { return 0x02040C00; }

        public static void FreeMe() { }
    }

    /// <summary>Compressor parameters; the presets are the stand-in's own settings.</summary>
    public class BASS_BFX_COMPRESSOR2
    {
        public float fGain, fThreshold = -15f, fRatio = 3f, fAttack = 10f, fRelease = 200f;

        void Set(float gain, float threshold, float ratio, float attack, float release)
        {
            fGain = gain; fThreshold = threshold; fRatio = ratio; fAttack = attack; fRelease = release;
        }

        public void Preset_Default() { Set(0f, -15f, 3f, 10f, 200f); }
        public void Preset_Soft() { Set(2f, -12f, 2f, 20f, 250f); }
        public void Preset_Soft2() { Set(3f, -16f, 2.5f, 15f, 250f); }
        public void Preset_Medium() { Set(4f, -20f, 4f, 10f, 200f); }
        public void Preset_Hard() { Set(6f, -24f, 6f, 5f, 150f); }
        public void Preset_Hard2() { Set(8f, -28f, 8f, 3f, 120f); }
        public void Preset_HardCommercial() { Set(10f, -32f, 10f, 1f, 100f); }
    }

    /// <summary>Dynamic amplification parameters; the presets are the stand-in's own settings.</summary>
    public class BASS_BFX_DAMP
    {
        public float fTarget = 0.9f, fQuiet = 0.02f, fRate = 0.01f, fGain = 1f, fDelay = 0.5f;

        void Set(float target, float quiet, float rate, float gain, float delay)
        {
            fTarget = target; fQuiet = quiet; fRate = rate; fGain = gain; fDelay = delay;
        }

        public void Preset_Soft() { Set(0.85f, 0.02f, 0.01f, 1f, 0.5f); }
        public void Preset_Medium() { Set(0.9f, 0.03f, 0.02f, 1.5f, 0.4f); }
        public void Preset_Hard() { Set(0.95f, 0.04f, 0.04f, 2f, 0.3f); }
    }
}

namespace Un4seen.Bass.AddOn.Enc
{
    public enum BASSEncodeMetaDataType
    {
        BASS_TAG_CAST_ARTWORK_JPEG = 0x4100,
        BASS_TAG_CAST_ARTWORK_PNG = 0x4101,
    }

    public static class BassEnc
    {
        /// <summary>Sends the title through the admin call of the server the encoder is casting to.</summary>
        public static bool BASS_Encode_CastSetTitle(int handle, string title, string url)
        {
            var s = Un4seen.Bass.Misc.EncCore.ServerOf(handle);
            if (s == null) { Core.Err = BASSError.BASS_ERROR_HANDLE; return false; }
            bool ok = s.SendTitle(title, url);
            Core.Err = ok ? BASSError.BASS_OK : BASSError.BASS_ERROR_UNKNOWN;
            return ok;
        }

        /// <summary>Artwork goes only to SHOUTcast v2 servers, which the stand-in does not reach.</summary>
        public static bool BASS_Encode_CastSendMeta(int handle, BASSEncodeMetaDataType type, byte[] data)
        {
            Core.Err = Un4seen.Bass.Misc.EncCore.ServerOf(handle) == null ? BASSError.BASS_ERROR_HANDLE : BASSError.BASS_ERROR_NOTAVAIL;
            return false;
        }
    }
}

namespace Un4seen.Bass.AddOn.Wma
{
    public static class BassWma
    {
        /// <summary>Windows Media is not available; the error of the previous call stays.</summary>
        public static int BASS_WMA_StreamCreateURL(string url, long offset, long length, BASSFlag flags) { return 0; }
    }
}

namespace Un4seen.Bass.AddOn.Sfx
{
    public static class BassSfx { }
}

namespace Un4seen.Bass.AddOn.Cd
{
    public static class BassCd { }
}

namespace Un4seen.BassAsio
{
    public static class BassAsio { }
}

namespace Un4seen.BassWasapi
{
    public static class BassWasapi { }
}
