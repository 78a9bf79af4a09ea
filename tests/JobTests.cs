/*
 * Checks the game's scripts against the stub engine. Each test builds objects with Make, where
 * AddComponent runs Awake at once. It then either presses a button method directly or drives
 * frames with Engine.Frame, and reads the result from Application's level fields, from console
 * text captured in a StringWriter, or from positions and texts. The constructor clears the
 * engine's object and coroutine lists and redirects Console before each test. Static fields such
 * as Time.time and CoinController.coinCount still carry over between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one at a time: the engine's state is static.
public class JobTests {
	/// <summary>
	/// Assertions search this text; some tests clear its builder first, so that only output written
	/// after that point counts.
	/// </summary>
	readonly StringWriter output = new ();

	public JobTests () {
		Engine.Clear ();
		Console.SetOut (output);
	}

	static T Make<T> (string name = "Object", float x = 0) where T : Component, new() =>
		new GameObject (name) { transform = { position = new Vector3 (x, 0, 0) } }.AddComponent<T> ();

	static string Loads (Action press) {
		// Reset to null, so a null result means the press loaded nothing by name.
		Application.loadedLevelName = null;
		press ();
		return Application.loadedLevelName;
	}

	[Fact]
	public void LanguageButtonsLoadTheirMenus () {
		Assert.Equal ("menueunityads", Loads (Make<LoadLvlENG> ().Load));
		Assert.Equal ("menueunityads 1", Loads (Make<LoadLvlRUS> ().Load));
	}

	[Fact]
	public void MenuAndRestartButtonsLoadTheirLoadingScenes () {
		Assert.Equal ("LoadingScene", Loads (Make<Exit> ().restart));
		Assert.Equal ("LoadingScene", Loads (Make<Restart> ().Quit));
		Assert.Equal ("LoadingScene 1", Loads (Make<RestartRUS> ().restart));
		Assert.Equal ("LoadingScene 1", Loads (Make<MenuRUS> ().Menu));
	}

	[Fact]
	public void NextLevelButtonLoadsByIndexOrName () {
		var button = Make<levelload> ();
		// The index overload sets loadedLevel rather than loadedLevelName, so it is checked
		// directly instead of through Loads.
		button.NextLevelButton (3);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal ("SandStorm", Loads (() => button.NextLevelButton ("SandStorm")));
	}

	void ShowsAnAdThenLoadsAFrameLater (Action showAd, string scene) {
		output.GetStringBuilder ().Clear ();
		// Null right after the press means the scene is not loaded in the same call. The frame
		// below lets a coroutine that yielded during the press resume, since Engine.Frame only
		// resumes coroutines queued in an earlier frame.
		Assert.Null (Loads (showAd));
		Assert.Contains ("ad shown", output.ToString ());
		Engine.Frame (0.01f);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void AdButtonsShowAnAdThenLoadTheirScene () {
		ShowsAnAdThenLoadsAFrameLater (Make<AdManager> ().ShowAd, "LoadingScene");
		ShowsAnAdThenLoadsAFrameLater (Make<AdManagerRUS> ().ShowAd, "LoadingScene 1");
		ShowsAnAdThenLoadsAFrameLater (Make<RestartX> ().ShowAd, "LoadingScene");
		ShowsAnAdThenLoadsAFrameLater (Make<RestartX1> ().ShowAd, "menueunityads");
	}

	[Fact]
	public void StartUpAdLoadsSandStormThreeSecondsAfterShowing () {
		var ads = Make<SimpleAds> ();
		Application.loadedLevelName = null;
		// The first frame sends Start, which is expected to show the ad. Counting from that frame,
		// time then stands 2.8 s later, short of three seconds, and about 3.0 s after the 0.2 s
		// frame.
		Engine.Frame (0.1f);
		Assert.Contains ("ad shown", output.ToString ());
		Engine.Frame (2.8f);
		Assert.Null (Application.loadedLevelName);
		Engine.Frame (0.2f);
		Assert.Equal ("SandStorm", Application.loadedLevelName);
		output.GetStringBuilder ().Clear ();
		ads.ShowAd ();
		Assert.Contains ("ad shown", output.ToString ());
	}

	[Fact]
	public void AdColonyPlaysAConfiguredZoneAndReportsTheEnd () {
		var ad = Make<startupAD> ();
		// Start must have run before Initialize, so one frame comes first.
		Engine.Frame (0.1f);
		ad.Initialize ();
		ad.PlayAVideo ("ADCOLONY_ZONE_ID");
		Assert.Contains ("Play AdColony Video", output.ToString ());
		Assert.Contains ("On Video Finished", output.ToString ());
		ad.PlayAVideo ("UNKNOWN_ZONE");
		// EndsWith requires the unknown zone's message to be the last line written.
		Assert.EndsWith ("Video Not Available" + Environment.NewLine, output.ToString ());
	}

	[Fact]
	public void OnlyTheObjectNamedPlayerPicksUpACrystal () {
		Screen.width = 1920;
		Make<CoinController> ();
		var crystal = Make<CoinBehavior> ("Crystal").gameObject;
		// coinCount is static and Engine.Clear does not reset it, so the test compares with the
		// count it finds.
		var count = CoinController.coinCount;
		// This collider is tagged Player but named Enemy; the count must not change, so a pickup
		// depends on more than the tag.
		var tagged = Make<Collider> ("Enemy");
		tagged.gameObject.tag = "Player";
		crystal.SendMessage ("OnTriggerEnter", tagged);
		Engine.Frame (0.1f);
		Assert.Equal (count, CoinController.coinCount);
		crystal.SendMessage ("OnTriggerEnter", Make<Collider> ("Player"));
		Engine.Frame (0.1f);
		// If the first pickup destroyed the crystal, the frame above marked it destroyed and this
		// SendMessage returns at once; either way the count may rise by one only.
		crystal.SendMessage ("OnTriggerEnter", Make<Collider> ("Player"));
		Assert.Equal (count + 1, CoinController.coinCount);
		// GUI.Box prints the Rect record's text, so with a width of 1920 the box must be at
		// exactly 720, 40, 200, 60.
		Assert.Contains ($"{new Rect (720, 40, 200, 60)} Crystals: {count + 1}", output.ToString ());
	}

	[Fact]
	public void TeleportersMoveOnlyThePlayerAndDoNotSendItStraightBack () {
		Teleport a = Make<Teleport> ("A", 10), b = Make<Teleport> ("B", 20);
		var c = Make<Teleport2> ("C", 30);
		a.target = b;
		b.target = a;
		c.target = a;
		var rock = Make<Collider> ("Player");
		var player = Make<Collider> ("Hero");
		player.gameObject.tag = "Player";
		// This rock is named Player but keeps the Untagged tag, and it must stay at x 0.
		c.gameObject.SendMessage ("OnTriggerEnter", rock);
		Assert.Equal (0, rock.gameObject.transform.position.x);
		c.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (10, player.gameObject.transform.position.x);
		// Entering A right after arriving there from C must leave the player at 10.
		a.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (10, player.gameObject.transform.position.x);
		a.gameObject.SendMessage ("OnTriggerExit", player);
		a.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (20, player.gameObject.transform.position.x);
		// Likewise, arriving at B from A and entering B at once must not send the player back.
		b.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (20, player.gameObject.transform.position.x);
		Engine.Frame (0.4f);
		// After a 0.4 s frame, entering C is expected to teleport again to A at x 10.
		c.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (10, player.gameObject.transform.position.x);
		Engine.Frame (0.2f);
		player.gameObject.transform.position = new Vector3 ();
		// Entered only 0.2 s after its last teleport, C is expected to leave the player at 0.
		c.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (0, player.gameObject.transform.position.x);
	}

	[Fact]
	public void TimerShowsTheWholeSecondsOfTime () {
		var timer = Make<Text> ("Timer");
		timer.gameObject.AddComponent<TimerDisplay> ();
		Time.time = 11.4f;
		// During Update, Time.time is 11.4 + 1.5 = 12.9; expecting "12" means whole seconds are
		// cut off, since rounding would give 13.
		Engine.Frame (1.5f);
		Assert.Equal ("12", timer.text);
	}
}
