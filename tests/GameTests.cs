/*
 * xUnit tests that build small scenes on the stub and check the scripts through fields, audio
 * sources and exact console text. The constructor empties the shared scene, stored preferences and
 * input flags, then sends Console into a StringWriter, so every test starts from nothing and
 * Printed can compare all output. Helpers build a tagged collider hit, an audio manager with two
 * sounds after one frame, and a component with one field set by reflection.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one at a time on the stand-in's shared scene, each from an empty one.
public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own fresh writer.
    /// </summary>
    private readonly StringWriter console = new StringWriter();

    public GameTests()
    {
        Scene.Clear();
        Console.SetOut(console);
    }

    /// <summary>
    /// Newlines are normalised so expected strings can use \n on any platform.
    /// </summary>
    private string Printed() => console.ToString().Replace(Environment.NewLine, "\n");

    /// <summary>
    /// The object is named after its tag, which is why printed names equal the tags; the contact
    /// point is (1, 2, 3).
    /// </summary>
    private static Collision Hit(string tag) => new Collision(new GameObject(tag) { tag = tag }.AddComponent<Collider>(), new Vector3(1f, 2f, 3f));

    private static AudioManager Audio()
    {
        AudioManager audio = new GameObject("Audio").AddComponent<AudioManager>();
        audio.sounds = new[]
        {
            new SoundInfo { Name = SoundNameManager.PunchAttack, clip = new AudioClip(), volume = 0.8f, pitch = 1.2f, isPlayOnAwake = true },
            new SoundInfo { Name = SoundNameManager.GamePlaySound, isLoop = true },
        };
        // This frame runs the manager's startup messages, after which each sound has its source.
        Scene.Frame();
        return audio;
    }

    private static T With<T>(GameObject gameObject, string field, object value) where T : Component, new()
    {
        T component = gameObject.AddComponent<T>();
        Scene.SetField(component, field, value);
        return component;
    }

    [Fact]
    public void EachSoundGetsItsOwnSourceAndPlays()
    {
        AudioManager audio = Audio();
        AudioSource punch = audio.sounds[0].source;
        // The punch source takes the clip, volume 0.8, pitch 1.2, no loop and play-on-awake from
        // its SoundInfo.
        Assert.Equal((audio.sounds[0].clip, 0.8f, 1.2f, false, true), (punch.clip, punch.volume, punch.pitch, punch.loop, punch.playOnAwake));

        audio.Play(SoundNameManager.PunchAttack);
        Assert.True(punch.isPlaying);
        // Only the named sound starts; the music source stays silent.
        Assert.False(audio.sounds[1].source.isPlaying);
    }

    [Fact]
    public void MusicPlaysAndStops()
    {
        AudioManager audio = Audio();
        audio.PlayBG(SoundNameManager.GamePlaySound);
        Assert.True(audio.sounds[1].source.isPlaying);
        audio.Stop(SoundNameManager.GamePlaySound);
        Assert.False(audio.sounds[1].source.isPlaying);
    }

    [Fact]
    public void UnknownNamesLogAndPlayNothing()
    {
        AudioManager audio = Audio();
        audio.Play("Punch");
        audio.PlayBG("Theme");
        // Each unknown name gives exactly one warning, prefixed by the stub's LogWarning, and
        // nothing else is printed.
        Assert.Equal("Warning: Sound not found...\nWarning: Music not found...\n", Printed());
        Assert.DoesNotContain(audio.sounds, s => s.source.isPlaying);
    }

    [Fact]
    public void SoundAndMusicOffPlayNothingButStopStillStops()
    {
        AudioManager audio = Audio();
        // Music starts before both preferences are turned off, so the later Stop has a playing
        // source to stop.
        audio.PlayBG(SoundNameManager.GamePlaySound);
        PlayerPrefs.SetString("SOUND_VOL", "false");
        PlayerPrefs.SetString("MUSIC_VOL", "false");
        audio.Play(SoundNameManager.PunchAttack);
        // PlayBG is given the punch name here; the assertion below checks that the punch source
        // still does not play.
        audio.PlayBG(SoundNameManager.PunchAttack);
        Assert.False(audio.sounds[0].source.isPlaying);
        audio.Stop(SoundNameManager.GamePlaySound);
        Assert.False(audio.sounds[1].source.isPlaying);
    }

    [Fact]
    public void BatFindsTheLateUiManagerAndBitesThePlayer()
    {
        BatManager bat = With<BatManager>(new GameObject("Bat"), "batEffect", new GameObject("BatEffect"));
        // The first frame runs with no UiManager in the scene; the UI appears only before the
        // second.
        Scene.Frame();
        UiManager ui = new GameObject("UI").AddComponent<UiManager>();
        ui.properties = new UiManagerProperties { playerHealth = 100f, playerHealthBar = new GameObject("Bar").AddComponent<Text>() };
        Scene.Frame();

        bat.gameObject.SendMessage("OnCollisionEnter", Hit("Player"));

        // The bite takes 10 from 100.
        Assert.Equal("90", ui.properties.playerHealthBar.text);
        // The stub's Instantiate names the copy "BatEffect(Clone)", placed at the hit's contact
        // point (1, 2, 3).
        Vector3 effect = Assert.Single(Scene.objects, o => o.name == "BatEffect(Clone)").transform.position;
        Assert.Equal((1f, 2f, 3f), (effect.x, effect.y, effect.z));
    }

    [Fact]
    public void PunchOnAnEnemyPlaysTheSoundAndHurtsIt()
    {
        PunchKickManager fist = new GameObject("Fist").AddComponent<PunchKickManager>();
        fist.damageAmount = 25f;
        fist.audioManager = Audio();
        Collision enemy = Hit("Enemy");
        enemy.gameObject.AddComponent<EnemyFSM>().health = 100f;

        fist.gameObject.SendMessage("OnCollisionEnter", enemy);

        // 100 less the 25 damage gives 75.
        Assert.Equal(75f, enemy.gameObject.GetComponent<EnemyFSM>().health);
        Assert.True(fist.audioManager.sounds[0].source.isPlaying);
    }

    [Fact]
    public void LandingOnTheFloorEndsFlight()
    {
        FlyingManager flying = new GameObject("Hero").AddComponent<FlyingManager>();
        flying.isFlying = true;
        With<FlyLandingManager>(flying.gameObject, "flyingManager", flying);

        flying.gameObject.SendMessage("OnCollisionEnter", Hit("Floor"));

        Assert.False(flying.isFlying);
    }

    [Fact]
    public void WrongTagsDoNothing()
    {
        BatManager bat = With<BatManager>(new GameObject("Bat"), "batEffect", new GameObject("BatEffect"));
        bat.gameObject.AddComponent<PunchKickManager>().audioManager = Audio();
        FlyingManager flying = bat.gameObject.AddComponent<FlyingManager>();
        flying.isFlying = true;
        With<FlyLandingManager>(bat.gameObject, "flyingManager", flying);

        // One untagged hit reaches bat, punch and landing scripts at once, and none of them
        // reacts.
        bat.gameObject.SendMessage("OnCollisionEnter", Hit("Untagged"));

        Assert.DoesNotContain(Scene.objects, o => o.name == "BatEffect(Clone)");
        Assert.False(bat.GetComponent<PunchKickManager>().audioManager.sounds[0].source.isPlaying);
        Assert.True(flying.isFlying);
    }

    [Fact]
    public void RopeStateReturnsToNormalAfterEachEnd()
    {
        GameObject hero = new GameObject("Hero");
        With<RopeHeroStateManager>(hero, "ropeHeroManager", hero.AddComponent<RopeHeroManager>());
        // EndFly appears twice to check that the state also resets on a repeated end.
        foreach (RopeState state in new[] { RopeState.EndFly, RopeState.EndFly, RopeState.EndClimb })
        {
            RopeHeroStateManager.currentRopeState = state;
            Scene.Frame();
            Assert.Equal(RopeState.Normal, RopeHeroStateManager.currentRopeState);
        }
    }

    [Fact]
    public void RopeFlightPrintsEachContactAndNamesBuildings()
    {
        GameObject rope = new GameObject("Rope");
        rope.AddComponent<RopeFlyingManager>();
        rope.SendMessage("OnTriggerEnter", Hit("Building").collider);
        rope.SendMessage("OnCollisionEnter", Hit("Car"));

        // The trigger prints the name and the building line; the collision with Car prints only
        // its name.
        Assert.Equal("Building\nCollide with building : Building\nCar\n", Printed());
    }

    [Fact]
    public void SwipesMoveTheLevelList200()
    {
        GameObject levels = new GameObject("Levels");
        With<SwipeManager>(levels, "levelUi", levels);
        // The first pass presses at 300 and releases at 100, a left swipe, moving the list to x =
        // 200; the second swipes right and brings it back to 0.
        foreach (float x in new[] { 200f, 0f })
        {
            Input.Press(new Vector3(100f + x, 0f, 0f));
            // Press and release each need their own frame because the frame end clears both flags.
            Scene.Frame();
            Input.Release(new Vector3(300f - x, 0f, 0f));
            Scene.Frame();
            Assert.Equal(x, levels.transform.position.x);
        }
        Assert.Equal("Left...\nRight...\n", Printed());
    }

    [Fact]
    public void NameLabelIsDrawnOnlyWithIsDraw()
    {
        GameObject hero = new GameObject("Hero");
        hero.transform.position = new Vector3(1f, 2f, 3f);
        DisplayName label = With<DisplayName>(hero, "labelColor", new Color { r = 1f, a = 1f });
        hero.SendMessage("OnDrawGizmos");
        // With isDraw left false, nothing at all is printed.
        Assert.Equal("", console.ToString());

        Scene.SetField(label, "isDraw", true);
        hero.SendMessage("OnDrawGizmos");
        // The stub's Handles.Label prints name, position and colour; g and b stay 0 by default.
        Assert.Equal("Label Hero at (1, 2, 3) in RGBA(1, 0, 0, 1)", console.ToString().Trim());
    }
}
