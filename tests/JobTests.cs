/*
 * Drives the game's scene through typed command strings and checks the text it prints to the
 * console. GameTest sends console output to a new writer and builds a new Scene on each Play. Then
 * may only follow a Play, and Lines, InOrder and Count read everything printed since that Play.
 * Static state such as the console writer, the selected level and Time.timeScale is shared across
 * tests, so the assembly turns off xUnit's parallel test runs. JobTests walks each scripted
 * feature once, from menus and aiming to blasts, mission results and tutorial prompts.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scene from typed commands and reads what it prints.</summary>
public abstract class GameTest
{
	/// <summary>
	/// Replaced on every Play and null until the first one, so Lines, InOrder and Count fail if
	/// called before Play.
	/// </summary>
	StringWriter output;
	protected Scene scene;

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts on level 1. A test that wants
	/// another level sets it after this and before Play builds the scene.
	/// </summary>
	protected GameTest() { MissionStringSelection.LevelSelection = 1; }

	protected void Play(params string[] commands)
	{
		// The process-wide console is redirected before the scene is built, so lines printed while
		// the scene starts up are captured too; the DeleteKeys and MissionTarget tests check such
		// lines.
		Console.SetOut(output = new StringWriter());
		scene = new Scene();
		Then(commands);
	}

	protected void Then(params string[] commands)
	{
		foreach (string command in commands) scene.Run(command);
	}

	/// <summary>
	/// Splits on newline and strips a trailing carriage return, so matches are exact whole lines
	/// whatever line ending is used. The last element is an empty string when output ends with a
	/// newline.
	/// </summary>
	protected string[] Lines { get { return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); } }

	/// <summary>Each line is printed, in this order.</summary>
	protected void InOrder(params string[] expected)
	{
		string[] lines = Lines;
		int at = 0;
		foreach (string line in expected)
		{
			// The search restarts at the previous match, not after it, so an expected line may
			// match the same printed line as the one before it: with printed lines "a","b",
			// expecting "a","a" passes. A later call can repeat an already checked line first to
			// anchor the rest after it.
			at = Array.IndexOf(lines, line, at);
			Assert.True(at >= 0, "missing or out of order: " + line);
		}
	}

	/// <summary>
	/// Counts exact whole-line matches only, not substrings.
	/// </summary>
	protected int Count(string line) { return Lines.Count(l => l == line); }
}

public class JobTests : GameTest
{
	[Fact]
	public void SplashLoadsFirstScreenAfterOneSecond()
	{
		// The FirstScreen load must not have happened by 0.9 seconds and must have happened
		// exactly once by 1.0.
		Play("wait 0.9");
		Assert.Equal(0, Count("load scene: FirstScreen"));
		Then("wait 0.1");
		Assert.Equal(1, Count("load scene: FirstScreen"));
	}

	[Fact]
	public void HelpBackGlowsThenLoadsFirstScreen()
	{
		Play("tap HelpBack");
		InOrder("sound: sound3", "HelpBack texture: HelpBack glow", "HelpBack texture: HelpBack", "load scene: FirstScreen");
	}

	[Fact]
	public void StartMissionLoadsTheSelectedLevel()
	{
		// Set before Play; the loaded scene name is expected to be this number.
		MissionStringSelection.LevelSelection = 3;
		Play("tap StartMission");
		InOrder("sound: sound4", "StartMission texture: StartMission glow", "StartMission texture: StartMission",
			"Loading shown: Loading", "LoadingText shown: \"Loading...\"", "load scene: 3");
	}

	[Fact]
	public void MissionTargetShowsTheSelectedLevelsPicture()
	{
		MissionStringSelection.LevelSelection = 2;
		Play();
		InOrder("MissionTarget texture: target2");
		// Once the picture is applied, no Target_Texture_Setting component is found on
		// MissionTarget.
		Assert.Null(scene.Get<Target_Texture_Setting>("MissionTarget"));
	}

	[Fact]
	public void DeleteKeysWipesPlayerPrefsOnAwake()
	{
		Play();
		InOrder("Prefs active", "PlayerPrefs wiped");
	}

	[Fact]
	public void SnipingZoneShowsButtonsAndZooms()
	{
		Play("enter Zone", "wait 1");
		InOrder("sound: sound2", "ComeOutButton shown: ComeOutButton", "NextButton shown: NextButton", "PreviousButton shown: PreviousButton glow");
		// The expected value is 60 moved 60 times by 1/60 of the remaining gap toward 50: 60 - 10
		// × (1 - (59/60)^60) ≈ 60 - 10 × 0.635 ≈ 53.65, checked to two decimals.
		Assert.Equal(60 - 10 * (1 - Math.Pow(1 - 1 / 60.0, 60)), Camera.main.fieldOfView, 2);
	}

	[Fact]
	public void TargetButtonsAndTriggerPointBothLooksAtTheChosenPerson()
	{
		Play("enter Zone", "tap NextButton");
		InOrder("sound: sound3", "NextButton texture: NextButton glow", "NextButton texture: NextButton");
		Assert.Equal("Person2", scene.Get<SmoothLookAtTarget>("Sniper").target.name);
		Assert.Equal("Person2", scene.Get<SmoothLookAt>("Main Camera").target.name);
		Then("tap PreviousButton");
		Assert.Equal("Person1", scene.Get<SmoothLookAt>("Main Camera").target.name);
		Then("enter TargetZone");
		Assert.Equal("Person3", scene.Get<SmoothLookAtTarget>("Sniper").target.name);
		Assert.Equal("Person3", scene.Get<SmoothLookAt>("Main Camera").target.name);
	}

	[Fact]
	public void CamerasFollowAndSniperAimsOnceOut()
	{
		// The short wait comes before the seated start pose is read: sniper yaw 180 and the
		// SITTING clip.
		Play("wait 0.1");
		Transform sniper = scene["Sniper"].transform;
		Assert.True(scene["SniperBody"].animation.IsPlaying("SITTING"));
		Assert.Equal(180, sniper.eulerAngles.y, 1);
		Assert.Equal(45, scene["SpawnPoint1"].transform.eulerAngles.y, 1);
		// After coming out and six seconds, the sniper, the main camera and the first spawn point
		// all share yaw 45.
		Then("enter Zone", "tap ComeOutButton", "wait 6");
		Assert.True(scene["SniperBody"].animation.IsPlaying("ANIM04"));
		Assert.Equal(45, sniper.eulerAngles.y, 1);
		Assert.Equal(45, scene["Main Camera"].transform.eulerAngles.y, 0);
		Transform chase = scene["ChaseCamera"].transform;
		Assert.Equal(35, chase.position.x, 1);
		Assert.Equal(5, chase.position.y, 1);
		Assert.Equal(8.66, chase.position.z, 1);
		Assert.Equal(210, chase.eulerAngles.y, 1);
	}

	[Fact]
	public void AimRayFindsThePersonOnceTheCameraFacesIt()
	{
		Play("look");
		InOrder("aim: nothing");
		// The earlier "aim: nothing" is repeated so that the hit must be printed after the miss.
		Then("wait 6", "look");
		InOrder("aim: nothing", "aim: Person1 at 13.79");
	}

	[Fact]
	public void ShotPersonFallsAsRagdollAndIsChecked()
	{
		Play("shoot Person1");
		InOrder("Person1 animation stopped", "sound: sound1", "Ragdoll1 active");
		Assert.False(scene["Ragdoll2"].activeInHierarchy);
		Patrolling patrolling = scene.Get<Patrolling>("Bullets");
		// checkingBlast is still true 0.9 seconds after the shot and false by 1.1.
		Then("wait 0.9");
		Assert.True(patrolling.checkingBlast);
		Then("wait 0.2");
		Assert.False(patrolling.checkingBlast);
		Assert.True(patrolling.FlagForLevelLexture);
	}

	[Fact]
	public void ShotThingsBlastBreakOrFall()
	{
		// One ordered check spans all five shots. The two "Bullet destroyed" lines belong to the
		// Logs shot and the Car shot, each in its place in the sequence.
		Play("shoot Drum", "shoot Tanker", "shoot Telephone", "shoot Logs", "shoot Car", "wait 0.1");
		InOrder("Drum hidden", "DrumFire emitting", "sound: sound6", "DrumAnimation active", "Smoke emitting", "DrumAnimation animation played",
			"TankerFire emitting", "sound: sound6", "Sparks emitting",
			"Glass emitting", "sound: sound8", "Telephone material: glassBreak",
			"Bullet destroyed", "Rope1 inactive", "Rope4 inactive", "sound: sound7", "Log1 pushed (-6000.00, 0.00, 0.00)", "Log2 pushed (-7000.00, 0.00, 0.00)",
			"Bullet destroyed",
			"ShockWave emitting", "BlastSurface active", "DrumBox colour: (0.1, 0.25, 0.15, 10)", "Tanker colour: (0.1, 0.25, 0.15, 10)", "Logo2 colour: (0.1, 0.25, 0.15, 10)");
		// After the shot the telephone's collider is no longer a trigger.
		Assert.False(scene["Telephone"].collider.isTrigger);
		Assert.Equal(-50, scene["RotateCube"].transform.position.z);
		Assert.True(Camera.main.fieldOfView < 60);
	}

	[Fact]
	public void AllTargetsDownAccomplishesTheMission()
	{
		// The 1.1-second wait outlasts the time after which the shot-person test sees
		// checkingBlast false, before the target car arrives.
		Play("shoot Person1", "shoot Person2", "shoot Person3", "wait 1.1", "enter TargetCar", "wait 1.9");
		InOrder("Accomplished shown: Accomplished", "sound: sound5", "TargetCar stopped",
			"Result shown: \"Mission Accomplished\"", "Reason shown: \"Target eliminated\"");
		// At 1.9 seconds after the car trigger the result text is out but Home is not; it appears
		// by 2.0.
		Assert.Equal(0, Count("Home shown: Home"));
		Then("wait 0.1");
		// Starting again from the Reason line forces the buttons and the Level-2 PlayerPrefs write
		// to come after it.
		InOrder("Reason shown: \"Target eliminated\"", "sound: sound2", "Home shown: Home", "Next shown: Next", "Restart shown: Restart", "PlayerPrefs Level-2 = 0");
	}

	[Fact]
	public void TutorialPromptsLeadFromComingOutToShooting()
	{
		Play("enter Zone", "enter SlowZone", "wait 0.1");
		InOrder("TapText shown: \"Tap to come out\"", "Hand shown: Hand");
		// The prompt's pixel offset is checked to three decimals.
		Assert.Equal(18, scene.Get<GUIText>("TapText").pixelOffset.x, 3);
		Assert.Equal(138, scene.Get<GUIText>("TapText").pixelOffset.y, 3);
		Then("tap ComeOutButton", "exit SlowZone");
		Assert.True(SmoothLookAtTarget.comeOutFlag);
		// Leaving SlowZone after coming out sets the static comeOutFlag and slows time to 0.3.
		Assert.Equal(0.3f, Time.timeScale);
		Then("tap ComeOutButton2", "wait 0.1");
		InOrder("TapText text: \"Tap to next\"", "TutorialNext shown: TutorialNext");
		// Tapping TutorialNext and leaving ShootZone switch the prompt to shooting; TouchText is
		// hidden again within 0.1 seconds.
		Then("tap TutorialNext", "exit ShootZone");
		InOrder("TutorialNext shown: TutorialNext", "Hand hidden", "ShootButton shown: ShootButton", "TapText text: \"Tap to shoot\"", "TouchText shown: \"Touch\"");
		Then("wait 0.1");
		InOrder("TouchText shown: \"Touch\"", "TouchText hidden");
	}
}
