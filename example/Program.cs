// Plays Unity's part for a gameplay scene: builds it as the scene file would hold it, feeds the
// joystick, plays frames and sends the trigger messages that Unity's physics would.
using System;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

// The player prefabs, outside the live scene under an inactive parent.
var prefabs = new GameObject("Prefabs");
prefabs.SetActive(false);
var players = new[] { "Cheif", "Pink", "Diver", "Surfer" }.Select(name =>
{
    var player = new GameObject(name) { tag = "Player" };
    player.transform.parent = prefabs.transform;
    player.AddComponent<CharacterController>();
    player.AddComponent<PlayerController>();
    player.AddComponent<PlayerEffectsController>();
    player.AddComponent<IgnoreCollider>();
    var jumpCollider = new GameObject("JumpCollider");
    jumpCollider.transform.parent = player.transform;
    jumpCollider.AddComponent<BoxCollider>();
    jumpCollider.AddComponent<JumpColliderController>();
    jumpCollider.AddComponent<StealthModeHurdleController>();
    return player;
}).ToArray();

// The selection menu leaves the chosen character; the spawn manager wakes with the scene.
UserPrefs.playerID = 1;
var spawnManager = new GameObject("PlayerSpawnManager");
spawnManager.SetActive(false);
spawnManager.AddComponent<PlayerSpawnManager>().player = players;
spawnManager.SetActive(true);
var spawned = GameObject.FindWithTag("Player");
Console.WriteLine($"Spawned {spawned.name} at {spawned.transform.position}");

// Two seconds of the joystick pushed forward and right, at 30 frames a second.
CrossPlatformInputManager.SetAxis("Vertical", 1);
CrossPlatformInputManager.SetAxis("Horizontal", 1);
for (int frame = 0; frame < 60; frame++)
    Engine.Step(1 / 30f);
Console.WriteLine($"After 2 s of input: position {spawned.transform.position}, heading {spawned.transform.rotation.eulerAngles.y:F1}");

// The player's jump trigger enters the jump tutorial, then lands on a Base.
var trigger = spawned.GetComponentsInChildren<JumpColliderController>()[0].GetComponent<Collider>();
var tutorial = new GameObject("JumpTutorial");
tutorial.AddComponent<BoxCollider>();
tutorial.AddComponent<JumpTutorial>();
tutorial.SendMessage("OnTriggerEnter", trigger);
var ground = new GameObject("Ground") { tag = "Base" };
ground.AddComponent<BoxCollider>();
trigger.gameObject.SendMessage("OnTriggerEnter", ground.GetComponent<Collider>());
Console.WriteLine("Fell on the Base: loaded " + Application.loadedLevelName);
