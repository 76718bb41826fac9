/*
 * Holds the on/off switch, on by default, that gates sound redirection.
 */
using Celeste;
using Celeste.Mod;

namespace Celeste.Mod.scoutAudio
{
    public class scoutAudioModuleSettings : EverestModuleSettings
    {
        [SettingName("MODSETTING_SCOUTAUDIO")]
        public bool ScoutAudio {get; set;} = true;
    }
}
