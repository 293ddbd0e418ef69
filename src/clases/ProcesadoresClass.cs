/*
 * Attaches and configures three effects on the shared StreamingClass.mixer channel: a compressor,
 * a damp and a stereo enhancer. The compressor and damp are BASS FX whose handles live in static
 * fields, where 0 means not attached. The stereo enhancer is a DSP object with a 1/0 flag instead
 * of a handle. Each Update method first calls its Set method to attach or detach the effect. Only
 * if the effect ends up attached does it apply the preset chosen by index. For compressor and damp
 * this is a read, overwrite and write of the effect's parameters, logging the BASS error code if
 * either call fails. All state is static, so the whole process shares one set of effects.
 */
using Un4seen.Bass;
using Un4seen.Bass.Misc;
using Un4seen.BassAsio;
using Un4seen.Bass.AddOn.Fx;

namespace alleTia.clases
{
    public class ProcesadoresClass
    {
        /// <summary>
        /// Handle from BASS_ChannelSetFX; it stays 0 when the compressor is off or when adding it
        /// failed, since BASS returns 0 on failure.
        /// </summary>
        private static int _fxComp = 0;
        private static int _fxDamp = 0;
        /// <summary>
        /// Only a 1/0 flag set by SetStereoEnhanced, not an FX handle.
        /// </summary>
        private static int _fxStereoEnh = 0;

        /// <summary>
        /// Created on the first SetStereoEnhanced call and reused after that.
        /// </summary>
        private static DSP_StereoEnhancer _stereoEnh;
        /// <summary>
        /// BASS runs DSP/FX with higher priority first, so the chain order is damp (2), then
        /// compressor (1), then stereo enhancer (0).
        /// </summary>
        private static int _prioridadStereoEnh = 0;
        private static int _prioridadComp = 1;
        private static int _prioridadDamp = 2;

        public static void InitProcesadores()
        {
            BassFx.BASS_FX_GetVersion(); // must call this before using BassFx

            // Makes BASS follow changes of the system default output device.
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_DEV_DEFAULT, true);
            // Makes DSP and FX receive 32-bit float samples instead of 16-bit.
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_FLOATDSP, true);
        }

        public static void SetCompresor(bool enabled)
        {
            if (enabled)
            {
                // Skipping this when a handle exists keeps repeated enable calls from stacking a
                // second compressor on the mixer.
                if (_fxComp == 0)
                {
                    _fxComp = Bass.BASS_ChannelSetFX(StreamingClass.mixer, BASSFXType.BASS_FX_BFX_COMPRESSOR2, _prioridadComp);
                }
            }
            else
            {
                if (_fxComp != 0)
                {
                    // The handle is cleared only if removal succeeds, so after a failed removal a
                    // later disable call tries again.
                    if (Bass.BASS_ChannelRemoveFX(StreamingClass.mixer, _fxComp))
                    {
                        _fxComp = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the values of a compressor preset into c. Indexes outside 0..6 give the default
        /// preset.
        /// </summary>
        public static void PresetCompresor(BASS_BFX_COMPRESSOR2 c, int indexPreset)
        {
            switch (indexPreset)
            {
                case 0:
                default:
                    c.Preset_Default();
                    break;
                case 1:
                    c.Preset_Soft();
                    break;
                case 2:
                    c.Preset_Soft2();
                    break;
                case 3:
                    c.Preset_Medium();
                    break;
                case 4:
                    c.Preset_Hard();
                    break;
                case 5:
                    c.Preset_Hard2();
                    break;
                case 6:
                    c.Preset_HardCommercial();
                    break;
            }
        }

        public static void UpdateCompresor(bool enabled, int indexPreset)
        {
            SetCompresor(enabled);
            // Nothing to configure when the compressor is disabled or BASS could not add it.
            if (_fxComp == 0)
                return;

            BASS_BFX_COMPRESSOR2 c = new BASS_BFX_COMPRESSOR2();
            // Reads the current parameters so the preset is written over a fully filled structure
            // before it is sent back.
            if (Bass.BASS_FXGetParameters(_fxComp, c))
            {
                // For example, indexPreset 4 selects Preset_Hard before the write.
                PresetCompresor(c, indexPreset);

                if (!Bass.BASS_FXSetParameters(_fxComp, c))
                {
                    log.writeLine("error aplicando compresor: " + Bass.BASS_ErrorGetCode(), LogType.Error);
                }
            }
            else
            {
                log.writeLine("error aplicando compresor: " + Bass.BASS_ErrorGetCode(), LogType.Error);
            }
        }

        public static void SetDamp(bool enabled)
        {
            if (enabled)
            {
                if (_fxDamp == 0)
                {
                    _fxDamp = Bass.BASS_ChannelSetFX(StreamingClass.mixer, BASSFXType.BASS_FX_BFX_DAMP, _prioridadDamp);
                }
            }
            else
            {
                if (_fxDamp != 0)
                {
                    if (Bass.BASS_ChannelRemoveFX(StreamingClass.mixer, _fxDamp))
                    {
                        _fxDamp = 0;
                    }
                }
            }
        }

        public static void UpdateDamp(bool enabled, int indexPreset)
        {
            SetDamp(enabled);
            if (_fxDamp == 0)
                return;

            BASS_BFX_DAMP c = new BASS_BFX_DAMP();
            if (Bass.BASS_FXGetParameters(_fxDamp, c))
            {
                // Unlike the compressor, index 0 and any unknown index give the Soft preset; 1
                // gives Medium and 2 gives Hard.
                switch (indexPreset)
                {
                    case 0:
                    default:
                        c.Preset_Soft();
                        break;
                    case 1:
                        c.Preset_Medium();
                        break;
                    case 2:
                        c.Preset_Hard();
                        break;
                }

                if (!Bass.BASS_FXSetParameters(_fxDamp, c))
                {
                    log.writeLine("error aplicando damp: " + Bass.BASS_ErrorGetCode(), LogType.Error);
                }
            }
            else
            {
                log.writeLine("error aplicando damp: " + Bass.BASS_ErrorGetCode(), LogType.Error);
            }
        }

        public static void SetStereoEnhanced(bool enabled)
        {
            // The mixer handle is captured on the first call; later calls reuse this enhancer on
            // that same channel.
            if (_stereoEnh == null)
                _stereoEnh = new DSP_StereoEnhancer(StreamingClass.mixer, _prioridadStereoEnh);

            // Unlike the FX methods, Start or Stop runs on every call, even when the enhancer is
            // already in that state.
            if (enabled)
            {
                _stereoEnh.Start();
                _fxStereoEnh = 1;
            }
            else
            {
                _stereoEnh.Stop();
                _fxStereoEnh = 0;
            }
        }

        public static void UpdateStereoEnhanced(bool enabled, int indexPreset)
        {
            SetStereoEnhanced(enabled);
            if (_fxStereoEnh != 0)
            {
                // Index 1 gives 1.5, indexes 2 and 3 both give 3, and 4 gives 9. Index 0 and
                // unknown indexes give 0, so for example indexPreset 7 sets WideCoeff to 0.
                switch (indexPreset)
                {
                    case 0:
                    default:
                        _stereoEnh.WideCoeff = 0;
                        break;
                    case 1:
                        _stereoEnh.WideCoeff = 1.5;
                        break;
                    case 2:
                        _stereoEnh.WideCoeff = 3;
                        break;
                    case 3:
                        _stereoEnh.WideCoeff = 3;
                        break;
                    case 4:
                        _stereoEnh.WideCoeff = 9;
                        break;
                }
            }
        }
    }

    
}
