/*
 * Redirects certain Celeste sound events to replacement events under the midelix_Scout_TF2 folder
 * while a setting is on. Load hooks Audio.CreateInstance so every instance creation passes through
 * PlayCustomSound, and Unload removes that hook. PlayCustomSound checks the requested path against
 * TF2Sounds and, on a match, calls the original method with the rewritten path. Other paths, and
 * all paths while the setting is off, go through unchanged. Settings reads the Instance set by the
 * constructor.
 */
using Celeste;
using Celeste.Mod;

namespace Celeste.Mod.scoutAudio;

public class scoutAudioModule : EverestModule
{
    public static scoutAudioModule Instance { get; private set; }

    public override System.Type SettingsType => typeof(scoutAudioModuleSettings);
    public static scoutAudioModuleSettings Settings => (scoutAudioModuleSettings)Instance._Settings;

    public scoutAudioModule()
    {
        Instance = this;
        
    }

    public override void Load()
    {
        // Unload must remove this same handler, or the redirect would stay active after the module
        // unloads.
        On.Celeste.Audio.CreateInstance += PlayCustomSound;
    }

    public override void Unload()
    {
        On.Celeste.Audio.CreateInstance -= PlayCustomSound;
    }

    static public FMOD.Studio.EventInstance PlayCustomSound(On.Celeste.Audio.orig_CreateInstance orig, string path, Microsoft.Xna.Framework.Vector2? position)
    {
        // The setting is read on each call, so turning it off or on affects the very next sound
        // created.
        if (Settings.ScoutAudio)
        {
            for (var i = 0; i < TF2Sounds.Length; i++)
            {
                // The match is an exact string comparison, so a path that differs only in case or
                // that has extra parameters is not redirected.
                if (path == "event:/" + TF2Sounds[i])
                {
                    // Keeps the same relative path under the custom folder, e.g.
                    // "event:/char/madeline/death" becomes
                    // "event:/midelix_Scout_TF2/char/madeline/death".
                    return orig("event:/midelix_Scout_TF2/" + TF2Sounds[i], position);
                }
            }
        }
            
        return orig(path, position);
    }

    /// <summary>
    /// Paths are relative to "event:/" and are also looked up under midelix_Scout_TF2.
    /// </summary>
    public static string[] TF2Sounds = {
        "char/madeline/campfire_sit",
        "char/madeline/backpack_drop",
        "char/madeline/dash_pink_left",
        "char/madeline/dash_pink_right",
        "char/madeline/dash_red_left",
        "char/madeline/dash_red_right",
        "char/madeline/death",
        "char/madeline/idle_crackknuckles",
        "char/madeline/idle_scratch",
        "char/madeline/idle_sneeze",
        "char/madeline/predeath",
        "char/madeline/revive",
        "new_content/game/10_farewell/pinkdiamond_touch",
        "new_content/game/10_farewell/pinkdiamond_return",
        "game/general/diamond_return",
        "game/general/diamond_touch",
        "game/general/strawberry_get",
        "game/general/strawberry_touch"
    };

}
