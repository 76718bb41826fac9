/*
 * Loads the module as the game would, then checks through Celeste.Audio.CreateInstance that only
 * exactly listed event paths are redirected under the Scout prefix. It also checks that the
 * ScoutAudio setting is consulted on every call and that Unload restores the original paths.
 */
using Celeste.Mod.scoutAudio;
using Xunit;

// Each test loads the mod as the loader does; Dispose unloads it.
public class scoutAudioModuleTests : System.IDisposable
{
    const string Death = "event:/char/madeline/death";
    /// <summary>
    /// A redirected path is this prefix plus the original path after "event:/", so Death becomes
    /// "event:/midelix_Scout_TF2/char/madeline/death".
    /// </summary>
    const string Scout = "event:/midelix_Scout_TF2/";
    readonly scoutAudioModule module = new();

    public scoutAudioModuleTests()
    {
        module.LoadSettings();
        module.Load();
    }

    public void Dispose() => module.Unload();

    static string Create(string path) => Celeste.Audio.CreateInstance(path).Path;

    [Fact]
    public void SwapsListedPathsOnly()
    {
        Assert.Equal(Scout + "char/madeline/death", Create(Death));
        Assert.Equal(Scout + "game/general/strawberry_get", Create("event:/game/general/strawberry_get"));
        Assert.Equal("event:/char/madeline/jump", Create("event:/char/madeline/jump"));
        // Matching is case-sensitive, so a differently cased listed path passes through unchanged.
        Assert.Equal("event:/Char/Madeline/Death", Create("event:/Char/Madeline/Death"));
    }

    [Fact]
    public void SettingIsOnByDefaultAndReadOnEachCall()
    {
        Assert.True(scoutAudioModule.Settings.ScoutAudio);
        // Settings is static and shared across tests, so this test sets ScoutAudio back to true
        // before it ends.
        scoutAudioModule.Settings.ScoutAudio = false;
        Assert.Equal(Death, Create(Death));
        scoutAudioModule.Settings.ScoutAudio = true;
        Assert.Equal(Scout + "char/madeline/death", Create(Death));
    }

    [Fact]
    public void UnloadRemovesTheHook()
    {
        module.Unload();
        Assert.Equal(Death, Create(Death));
    }
}
