/*
 * Tests the game's scene behaviour by building GameObjects in code, sending them Unity messages or
 * calling their methods, advancing the static engine clock with Engine.Step, and then checking
 * positions, sounds, analytics events and destroyed objects. The constructor reloads the "Test"
 * level before every test. Prefab, Tagged and Player build the fixtures the tests share. Static
 * settings such as input axes, UserPrefs and Variables carry over between tests, so a test that
 * changes them sets them first or puts them back.
 */
using System.Linq;
using GameAnalyticsSDK;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives SingeltonBase a concrete type so the singleton test can add it as a component.
/// </summary>
public class PersistentManager : SingeltonBase<PersistentManager> { }
/// <summary>
/// Gives SingletonForScripts a concrete type, in the same way as PersistentManager.
/// </summary>
public class ScenePanel : SingletonForScripts<ScenePanel> { }

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so every test starts from a freshly loaded
    /// "Test" level.
    /// </summary>
    public GameTests()
    {
        Application.LoadLevel("Test");
    }

    // A prefab: outside the live scene, under an inactive parent.
    static GameObject Prefab(string name)
    {
        // Under an inactive parent, GameObject.Find does not return this object, so a lookup of
        // "Name(Clone)" finds only the spawned copy.
        var prefab = new GameObject(name);
        var assets = new GameObject("Assets");
        assets.SetActive(false);
        prefab.transform.parent = assets.transform;
        return prefab;
    }

    static GameObject Tagged(string tag)
    {
        // The BoxCollider lets the object be passed as the Collider argument of the trigger
        // messages.
        var tagged = new GameObject(tag) { tag = tag };
        tagged.AddComponent<BoxCollider>();
        return tagged;
    }

    // A player as its prefab holds it, with its jump trigger.
    static GameObject Player(string name = "Player")
    {
        // The name parameter lets the hit-effect tests name the player the way a spawned clone is
        // named, for example "Surfer(Clone)".
        var player = new GameObject(name) { tag = "Player" };
        player.AddComponent<CharacterController>();
        player.AddComponent<PlayerController>();
        var trigger = new GameObject("JumpCollider");
        trigger.AddComponent<BoxCollider>();
        trigger.AddComponent<JumpColliderController>();
        trigger.AddComponent<StealthModeHurdleController>();
        trigger.transform.parent = player.transform;
        return player;
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    [InlineData(3, 3)]
    public void SpawnsTheChosenPlayerAtTheOrigin(int playerID, int prefab)
    {
        // The chosen prefab is moved off the origin, so the assertion proves that spawning places
        // the clone at zero and does not copy the prefab's position.
        var players = Enumerable.Range(0, 4).Select(i => Prefab("Player" + i)).ToArray();
        players[prefab].transform.position = new Vector3(1, 2, 3);
        UserPrefs.playerID = playerID;
        var scene = new GameObject("PlayerSpawnManager");
        // Keeping the object inactive delays the component's Awake until the player array is
        // assigned.
        scene.SetActive(false);
        scene.AddComponent<PlayerSpawnManager>().player = players;
        scene.SetActive(true);
        Assert.Equal(Vector3.zero, GameObject.Find("Player" + prefab + "(Clone)").transform.position);
    }

    [Fact]
    public void VerticalAxisMovesAlongTheFacingAndHorizontalTurns()
    {
        var player = Player();
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        CrossPlatformInputManager.SetAxis("Vertical", 1);
        CrossPlatformInputManager.SetAxis("Horizontal", 0.5f);
        // From a facing of 90°, one half-second step is expected to move the player 5 along x and
        // drop it 50 in y. The half Horizontal input adds 16.25° of yaw, giving 106.25.
        Engine.Step(0.5f);
        // The input axes are static, so they are reset here to keep them from moving players in
        // later tests.
        CrossPlatformInputManager.SetAxis("Vertical", 0);
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
        Assert.Equal(5, player.transform.position.x, 3);
        Assert.Equal(-50, player.transform.position.y, 3);
        Assert.Equal(0, player.transform.position.z, 3);
        Assert.Equal(106.25, player.transform.rotation.eulerAngles.y, 3);
    }

    [Theory]
    [InlineData("Base", true)]
    [InlineData("ShiftHurdle", true)]
    [InlineData("BalancingHurdle", true)]
    [InlineData("RotatingBaseHurdle", true)]
    [InlineData("Water", false)]
    public void FallingOnTheGroundOrAHurdleRestartsGamePlay(string tag, bool restarts)
    {
        Player();
        // SendMessage calls OnTriggerEnter by name with the tagged collider. Every tag except
        // "Water" is expected to load "GamePlay".
        GameObject.Find("JumpCollider").SendMessage("OnTriggerEnter", Tagged(tag).GetComponent<Collider>());
        Assert.Equal(restarts, Application.loadedLevelName == "GamePlay");
    }

    [Fact]
    public void AttackAnimationEventPlaysTheAttackSound()
    {
        Player().GetComponent<PlayerController>().playAttackSound();
        Assert.Equal("PLAYERATTACKSOUND", SoundManager.Instance.effectsSource.lastPlayed.name);
    }

    [Fact]
    public void JumpTutorialLogsTheLevelsEventForThePlayerOnly()
    {
        UserPrefs.currentLevel = 2;
        var tutorial = Tagged("Tutorial");
        tutorial.AddComponent<JumpTutorial>();
        // Counts the analytics events sent so far, so a non-player collider can be shown to add
        // nothing.
        var sent = GameAnalytics.designEvents.Count;
        tutorial.SendMessage("OnTriggerEnter", Tagged("Base").GetComponent<Collider>());
        Assert.Equal(sent, GameAnalytics.designEvents.Count);
        Assert.True(tutorial.GetComponent<BoxCollider>().enabled);
        Player();
        tutorial.SendMessage("OnTriggerEnter", GameObject.Find("JumpCollider").GetComponent<Collider>());
        // With currentLevel set to 2, the expected event ends in "Jump3", one more than the stored
        // level.
        Assert.Equal("Gameplay:Tutorial:Jump3", GameAnalytics.designEvents.Last());
        Assert.False(tutorial.GetComponent<BoxCollider>().enabled);
        // Unity's bool conversion is false for destroyed objects, so this checks that a live
        // tutorial clone exists.
        Assert.True(GameObject.Find("JumpTutorial(Clone)"));
    }

    /// <summary>
    /// In the expected results, effect numbers 3 and 4 both give "Pow", and 0 gives "Bam" like 1.
    /// The hit sound depends only on the player's name: "Cheif" and "Pink" get the female sound and
    /// "Surfer" the male one.
    /// </summary>
    [Theory]
    [InlineData("Cheif", 1, "Bam", "GETHITFEMALE")]
    [InlineData("Pink", 2, "Poof", "GETHITFEMALE")]
    [InlineData("Surfer", 3, "Pow", "GETHITMALE")]
    [InlineData("Surfer", 4, "Pow", "GETHITMALE")]
    [InlineData("Surfer", 5, "Wham", "GETHITMALE")]
    [InlineData("Surfer", 6, "Splat", "GETHITMALE")]
    [InlineData("Surfer", 0, "Bam", "GETHITMALE")]
    public void HitEffectPlaysThePlayersSoundAndGoesTwoSecondsLater(string player, int effectNo, string effect, string sound)
    {
        Player(player + "(Clone)").AddComponent<PlayerEffectsController>().HitEffects(effectNo, new Vector3(1, 0, 0));
        Assert.Equal(sound, SoundManager.Instance.effectsSource.lastPlayed.name);
        var spawned = GameObject.Find(effect + "(Clone)");
        Assert.Equal(new Vector3(1, 0, 0), spawned.transform.position);
        // Together these steps place the removal of the effect between 1.9 and 2.1 seconds after
        // the hit.
        Engine.Step(1.9f);
        Assert.True(spawned);
        Engine.Step(0.2f);
        Assert.False(spawned);
    }

    [Fact]
    public void LevelCompleteFireworkSpawnsOnceWithNoSound()
    {
        var effects = Player().AddComponent<PlayerEffectsController>();
        // Clearing lastPlayed first means the final null check proves that effect 7 played no
        // sound.
        SoundManager.Instance.effectsSource.lastPlayed = null;
        effects.HitEffects(7, Vector3.zero);
        effects.HitEffects(7, Vector3.zero);
        // After both calls, destroying one tagged firework leaves none, which shows the second
        // call spawned nothing.
        Object.Destroy(GameObject.FindGameObjectWithTag("LevelCompleteFirework"));
        Assert.False(GameObject.FindGameObjectWithTag("LevelCompleteFirework"));
        Assert.Null(SoundManager.Instance.effectsSource.lastPlayed);
    }

    [Fact]
    public void EachPairOfEnabledChildCollidersIgnoresTheOther()
    {
        var root = new GameObject("Root");
        var colliders = Enumerable.Range(0, 3).Select(i =>
        {
            var child = new GameObject("Child" + i);
            child.transform.parent = root.transform;
            return child.AddComponent<BoxCollider>();
        }).ToArray();
        // A disabled collider must be left out of the pairs that ignore each other.
        colliders[2].enabled = false;
        root.AddComponent<IgnoreCollider>();
        // The step lets the new component run its startup before the ignore flags are read.
        Engine.Step(0.1f);
        Assert.True(Physics.GetIgnoreCollision(colliders[1], colliders[0]));
        Assert.False(Physics.GetIgnoreCollision(colliders[0], colliders[2]));
    }

    [Fact]
    public void ShiftHurdleTakesThePlayerOnceWhileAllowed()
    {
        var player = Player();
        var hurdle = Tagged("ShiftHurdle");
        var trigger = GameObject.Find("JumpCollider");
        // While this flag is false, a staying hurdle contact must not take the player as its
        // child.
        Variables.canPlayerBecomeChild = false;
        trigger.SendMessage("OnTriggerStay", hurdle.GetComponent<Collider>());
        Assert.Null(player.transform.parent);
        Variables.canPlayerBecomeChild = true;
        trigger.SendMessage("OnTriggerStay", hurdle.GetComponent<Collider>());
        Assert.Equal(hurdle.transform, player.transform.parent);
        trigger.SendMessage("OnTriggerStay", hurdle.GetComponent<Collider>());
        Assert.Null(hurdle.transform.parent);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SwitchOnOffSetsEveryListedObject(bool switchOn)
    {
        var objects = new[] { new GameObject("A"), new GameObject("B") };
        // A starts in the opposite state and B starts active, so both directions of switching are
        // covered.
        objects[0].SetActive(!switchOn);
        var scene = new GameObject("SwitchOnOff");
        scene.SetActive(false);
        var switcher = scene.AddComponent<SwitchOnOff>();
        switcher.objects = objects;
        switcher.SwitchOn = switchOn;
        // Activating the object runs the component with its objects and SwitchOn already assigned.
        scene.SetActive(true);
        Assert.All(objects, o => Assert.Equal(switchOn, o.activeSelf));
    }

    [Fact]
    public void EachSavedEnemyRespawnsAtItsOwnPlaceTenSecondsLater()
    {
        var manager = new GameObject("SpawnManager").AddComponent<SpawnManager>();
        manager.shark = Prefab("Shark");
        // Each saved position and rotation must come back on its own clone, 90° of yaw included.
        manager.saveEnemyTransform(new EnemyBO { enemyPosition = new Vector3(1, 0, 0), enemyRotation = Quaternion.Euler(0, 90, 0) });
        manager.saveEnemyTransform(new EnemyBO { enemyPosition = new Vector3(2, 0, 0), enemyRotation = Quaternion.identity });
        // Together these steps place the respawn between 9.9 and 10.1 seconds after saving.
        Engine.Step(9.9f);
        Assert.Null(GameObject.Find("Shark(Clone)"));
        Engine.Step(0.2f);
        var first = GameObject.Find("Shark(Clone)");
        Assert.Equal(new Vector3(1, 0, 0), first.transform.position);
        Assert.Equal(90, first.transform.rotation.eulerAngles.y, 3);
        Object.Destroy(first);
        Assert.Equal(new Vector3(2, 0, 0), GameObject.Find("Shark(Clone)").transform.position);
    }

    [Fact]
    public void ScorePanelHidesAtStartShowsAndHidesTwoSecondsAfterHideScore()
    {
        var panel = new GameObject("EventPanel").AddComponent<CanvasGroup>();
        var manager = new GameObject("ScoreEventManager").AddComponent<ScoreEventManager>();
        manager.eventCanvasGroup = panel;
        // The first step runs the manager's startup, which is expected to set the panel's alpha to
        // 0.
        Engine.Step(0.1f);
        Assert.Equal(0, panel.alpha);
        manager.showEventPanel();
        manager.HideScore();
        // After HideScore, the panel stays visible at 1.9 seconds and is hidden by 2.1 seconds.
        Engine.Step(1.9f);
        Assert.Equal(1, panel.alpha);
        Engine.Step(0.2f);
        Assert.Equal(0, panel.alpha);
    }

    [Fact]
    public void ReferenceScriptStopsTheRunSoundFindsSpritesPlacesEffectsAndRemovesTheMenu()
    {
        // The run sound is started before the ReferenceScript exists, so creating the script is
        // what must stop it.
        SoundManager.Instance.runSoundSource.PlayOneShot(null);
        var reference = new GameObject("ReferenceScript").AddComponent<ReferenceScript>();
        Assert.False(SoundManager.Instance.runSoundSource.isPlaying);
        reference.sprites = new[] { new Sprite { name = "Coin" }, new Sprite { name = "Star" } };
        Assert.Same(reference.sprites[1], reference.GetSprite("Star"));
        // Sprite lookup matches names exactly, so "star" in lower case finds nothing.
        Assert.Null(reference.GetSprite("star"));
        var particles = new GameObject("ParticlesPosition");
        particles.transform.position = new Vector3(0, 5, 0);
        reference.InstantiateEffect();
        Assert.Equal(particles.transform.position, GameObject.Find("FireExplosion(Clone)").transform.position);
        new GameObject("MainMenu") { tag = "MainMenu" };
        reference.gameObject.SendMessage("DestroyMainMenu");
        Assert.Null(GameObject.Find("MainMenu"));
    }

    [Fact]
    public void SingeltonBaseOutlivesSceneChangesAndSingletonForScriptsDoesNot()
    {
        var first = new GameObject("First").AddComponent<PersistentManager>();
        var second = new GameObject("Second").AddComponent<PersistentManager>();
        // A second PersistentManager is destroyed at once, so Unity's bool conversion reports it
        // as false.
        Assert.False(second);
        var later = new GameObject("Later");
        // Adding ScenePanel to an inactive object delays its Awake until after Panel's. The later
        // activation must not take the place of the instance that woke first.
        later.SetActive(false);
        later.AddComponent<ScenePanel>();
        var panel = new GameObject("Panel").AddComponent<ScenePanel>();
        later.SetActive(true);
        Assert.Same(panel, ScenePanel.Instance);
        // Loading a level keeps the first PersistentManager alive and destroys the scene-bound
        // ScenePanel. ScenePanel.Instance still yields a live object afterwards.
        Application.LoadLevel("GamePlay");
        Assert.Same(first, PersistentManager.Instance);
        Assert.True(first);
        Assert.False(panel);
        Assert.True(ScenePanel.Instance);
    }

    [Fact]
    public void EulerAnglesBetweenWrapsScaleRemapsAndLookAtTurnsTowardTheTarget()
    {
        // The angle is wrapped, so going from 350° to 10° gives +20 and not -340.
        Assert.Equal(20, UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(0, 350, 0), Quaternion.Euler(0, 10, 0)).y, 3);
        Assert.Equal(-20, UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(0, 10, 0), Quaternion.Euler(0, 350, 0)).y, 3);
        Assert.Equal(50, UtilityFunctions.scale(0, 10, 0, 100, 5));
        // scale maps linearly from one range to the other: 15 is halfway through 10–20, so it maps
        // to 150, halfway through 100–200.
        Assert.Equal(150, UtilityFunctions.scale(10, 20, 100, 200, 15));
        var obj = new GameObject("Obj").transform;
        var target = new GameObject("Target").transform;
        target.position = new Vector3(10, 10, 0);
        // The expected angles fit a turn of speed times the 0.5-second step. With speed 1 that is
        // half of the 90° yaw toward the target, so 45. With speed 2 it is the full turn, yaw 90
        // with a pitch of -45, because the target is 10 up and 10 across.
        Engine.Step(0.5f);
        UtilityFunctions.lookAtTargetHorizontal(obj, target, 1);
        var turn = UtilityFunctions.eulerAnglesBetween(Quaternion.identity, obj.rotation);
        Assert.Equal(0, turn.x, 3);
        Assert.Equal(45, turn.y, 3);
        Assert.Equal(0, turn.z, 3);
        UtilityFunctions.lookAtTarget(obj, target, 2);
        turn = UtilityFunctions.eulerAnglesBetween(Quaternion.identity, obj.rotation);
        Assert.Equal(-45, turn.x, 3);
        Assert.Equal(90, turn.y, 3);
    }
}
