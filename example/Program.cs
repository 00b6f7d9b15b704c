// The start: plays the engine's part for one scene with each script of src/ and prints what each did.
using System;
using UnityEngine;
using UnityEngine.UI;

// The sounds are set before the first Scene.Frame because, as the tests show, each SoundInfo gets
// its source only once a frame has run.
AudioManager audio = new GameObject("Audio").AddComponent<AudioManager>();
// The music entry has no clip, yet the stub's AudioSource still reports it playing after PlayBG.
audio.sounds = new[]
{
    new SoundInfo { Name = SoundNameManager.PunchAttack, clip = new AudioClip(), volume = 1f, pitch = 1f },
    new SoundInfo { Name = SoundNameManager.GamePlaySound, volume = 0.5f, isLoop = true },
};
GameObject player = new GameObject("Player") { tag = "Player" };
FlyingManager flying = player.AddComponent<FlyingManager>();
flying.isFlying = true;
// With adds the component and sets the named field by reflection, which also reaches non-public
// fields.
With<FlyLandingManager>(player, "flyingManager", flying);
With<RopeHeroStateManager>(player, "ropeHeroManager", player.AddComponent<RopeHeroManager>());
// isDraw is true, so the final OnDrawGizmos prints a label in RGBA(1, 1, 0, 1).
DisplayName label = With<DisplayName>(player, "isDraw", true);
Scene.SetField(label, "labelColor", new Color { r = 1f, g = 1f, a = 1f });
BatManager bat = With<BatManager>(new GameObject("Bat"), "batEffect", new GameObject("BatEffect"));
PunchKickManager fist = new GameObject("Fist").AddComponent<PunchKickManager>();
fist.damageAmount = 25f;
fist.audioManager = audio;
EnemyFSM enemy = new GameObject("Robot") { tag = "Enemy" }.AddComponent<EnemyFSM>();
enemy.health = 100f;
GameObject rope = new GameObject("Rope");
rope.AddComponent<RopeFlyingManager>();
GameObject levels = new GameObject("Levels");
With<SwipeManager>(levels, "levelUi", levels);

// The UiManager is added only after this first frame; the second frame is what lets the bat still
// reach it.
Scene.Frame();
UiManager ui = new GameObject("UI").AddComponent<UiManager>();
ui.properties = new UiManagerProperties { playerHealth = 100f, playerHealthBar = new GameObject("HealthBar").AddComponent<Text>() };
Scene.Frame();

// The tests show a bite costing 10, so the bar reads 90 from 100.
bat.gameObject.SendMessage("OnCollisionEnter", Hit(player));
Console.WriteLine("Player health: " + ui.properties.playerHealthBar.text);
// The punch deals 25: 100 less 25 leaves 75.
fist.gameObject.SendMessage("OnCollisionEnter", Hit(enemy.gameObject));
Console.WriteLine("Enemy health: " + enemy.health + ", punch sound playing: " + audio.sounds[0].source.isPlaying);
audio.PlayBG(SoundNameManager.GamePlaySound);
Console.WriteLine("Music playing: " + audio.sounds[1].source.isPlaying);
player.SendMessage("OnCollisionEnter", Hit(new GameObject("Ground") { tag = "Floor" }));
Console.WriteLine("Flying after landing: " + flying.isFlying);
RopeHeroStateManager.currentRopeState = RopeState.EndFly;
Scene.Frame();
Console.WriteLine("Rope state after EndFly: " + RopeHeroStateManager.currentRopeState);
Collision building = Hit(new GameObject("Tower") { tag = "Building" });
rope.SendMessage("OnTriggerEnter", building.collider);
rope.SendMessage("OnCollisionEnter", building);
// The frame between Press and Release is needed because each frame clears the button flags; this
// leftward swipe moves the list to x = 200.
Input.Press(new Vector3(300f, 100f, 0f));
Scene.Frame();
Input.Release(new Vector3(100f, 100f, 0f));
Scene.Frame();
Console.WriteLine("Level list position: " + levels.transform.position);
player.SendMessage("OnDrawGizmos");

// The Collision carries the hit object's new Collider and contact point (1, 2, 0).
static Collision Hit(GameObject other) => new Collision(other.AddComponent<Collider>(), new Vector3(1f, 2f, 0f));

static T With<T>(GameObject gameObject, string field, object value) where T : Component, new()
{
    T component = gameObject.AddComponent<T>();
    Scene.SetField(component, field, value);
    return component;
}
