// A plain stand-in for the game and its mod loader: only the members the mod uses, and no sound.
using System;
using Microsoft.Xna.Framework;

namespace Celeste.Mod
{
    public abstract class EverestModule
    {
        public EverestModuleSettings _Settings;
        public abstract Type SettingsType { get; }
        public abstract void Load();
        public abstract void Unload();

        // The loader calls this before Load().
        public void LoadSettings() => _Settings = (EverestModuleSettings)Activator.CreateInstance(SettingsType);
    }

    public class EverestModuleSettings { }

    public class SettingNameAttribute : Attribute
    {
        public SettingNameAttribute(string name) { }
    }
}

namespace Celeste
{
    public static class Audio
    {
        public static FMOD.Studio.EventInstance CreateInstance(string path, Vector2? position = null) =>
            On.Celeste.Audio.Wrap((p, _) => new(p))(path, position);
    }
}

namespace On.Celeste
{
    public static class Audio
    {
        public delegate FMOD.Studio.EventInstance orig_CreateInstance(string path, Vector2? position);
        public delegate FMOD.Studio.EventInstance hook_CreateInstance(orig_CreateInstance orig, string path, Vector2? position);
        public static event hook_CreateInstance CreateInstance;

        // Hands each handler the next as orig, the last attached outermost.
        internal static orig_CreateInstance Wrap(orig_CreateInstance orig)
        {
            foreach (hook_CreateInstance hook in CreateInstance?.GetInvocationList() ?? [])
            {
                var next = orig;
                orig = (path, position) => hook(next, path, position);
            }
            return orig;
        }
    }
}

namespace FMOD.Studio
{
    public class EventInstance(string path)
    {
        public string Path { get; } = path;
    }
}
