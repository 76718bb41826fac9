// Does the mod loader's part and no more. Each argument is a sound path to create; "--off" turns
// ScoutAudio off for the paths after it, as the player does in the mod options.
using Celeste.Mod.scoutAudio;

var module = new scoutAudioModule();
module.LoadSettings();
module.Load();
foreach (var arg in args)
{
    if (arg == "--off")
        scoutAudioModule.Settings.ScoutAudio = false;
    else
        System.Console.WriteLine($"{arg} -> {Celeste.Audio.CreateInstance(arg).Path}");
}
module.Unload();
