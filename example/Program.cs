// The engine's part: creates the objects that the game's scenes hold, with the real scripts, runs frames,
// sends the trigger messages that the player walking about would cause, and presses each button once.
using System;
using UnityEngine;
using UnityEngine.UI;

// Set before any script runs; the crystal test fixes the same width of 1920 before it checks where
// the counter's box is drawn.
Screen.width = 1920;
// Only this object carries the Player tag, and its collider, body, is what every trigger message
// below passes as the thing that entered.
var player = new GameObject ("Player") { tag = "Player" };
var body = player.AddComponent<Collider> ();

new GameObject ("Crystal counter").AddComponent<CoinController> ().customSkin = new GUISkin ();
var crystals = new[] { new GameObject ("Crystal"), new GameObject ("Crystal") };
foreach (var crystal in crystals) crystal.AddComponent<CoinBehavior> ();

// Each teleporter gets its own x (10, 20, 30), so the position printed after each walk shows which
// one moved the player.
Teleport teleportA = Place<Teleport> ("Teleport A", 10), teleportB = Place<Teleport> ("Teleport B", 20);
var teleport2 = Place<Teleport2> ("Teleport2", 30);
teleportA.target = teleportB;
teleportB.target = teleportA;
teleport2.target = teleportA;

var timer = new GameObject ("Timer");
var timerText = timer.AddComponent<Text> ();
timer.AddComponent<TimerDisplay> ();
var simpleAds = new GameObject ("Start-up ad").AddComponent<SimpleAds> ();
var videoAd = new GameObject ("AdColony").AddComponent<startupAD> ();
var buttons = new GameObject ("Buttons");

Engine.Frame (0.5f);
videoAd.Initialize ();
videoAd.PlayAVideo ("ADCOLONY_ZONE_ID");
videoAd.PlayAVideo ("UNKNOWN_ZONE");

// There is no physics, so each crystal gets the player's collider directly through SendMessage.
foreach (var crystal in crystals) crystal.SendMessage ("OnTriggerEnter", body);
Walk (teleport2);
Walk (teleportA);
// Without this exit, the second walk into A counts as still standing in it; the tests expect a
// move to B only after an exit.
teleportA.gameObject.SendMessage ("OnTriggerExit", body);
Walk (teleportA);
// Three one-second frames advance Time.time, run Update on the timer and resume any coroutine
// whose wait has ended.
for (var i = 0; i < 3; i++) Engine.Frame (1f);
Walk (teleport2);
Console.WriteLine ($"Timer shows: {timerText.text}");

simpleAds.ShowAd ();
buttons.AddComponent<LoadLvlENG> ().Load ();
buttons.AddComponent<LoadLvlRUS> ().Load ();
buttons.AddComponent<Exit> ().restart ();
buttons.AddComponent<Restart> ().Quit ();
buttons.AddComponent<RestartRUS> ().restart ();
buttons.AddComponent<MenuRUS> ().Menu ();
buttons.AddComponent<levelload> ().NextLevelButton (2);
buttons.GetComponent<levelload> ().NextLevelButton ("SandStorm");
// The ad buttons stand in a scene of their own.
Engine.Clear ();
// Clear dropped every object and pending coroutine, so only these buttons take part in the frames
// that follow.
buttons = new GameObject ("Ad buttons");
buttons.AddComponent<AdManager> ().ShowAd ();
// Each ad button is followed by a frame, because the tests expect its scene to load one frame
// after the ad is shown, not during the press.
Engine.Frame (0.1f);
buttons.AddComponent<AdManagerRUS> ().ShowAd ();
Engine.Frame (0.1f);
buttons.AddComponent<RestartX> ().ShowAd ();
Engine.Frame (0.1f);
buttons.AddComponent<RestartX1> ().ShowAd ();
Engine.Frame (0.1f);

T Place<T> (string name, float x) where T : Component, new() =>
	new GameObject (name) { transform = { position = new Vector3 (x, 0, 0) } }.AddComponent<T> ();

void Walk (Component teleporter) {
	Console.WriteLine ($"Player walks into {teleporter.gameObject.name}");
	teleporter.gameObject.SendMessage ("OnTriggerEnter", body);
	// The position is printed after the trigger, so each walk shows whether the teleporter moved
	// the player.
	Console.WriteLine ($"Player at {player.transform.position}");
}
