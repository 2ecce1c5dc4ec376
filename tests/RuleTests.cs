/*
 * Checks edge cases and guards of the same scene through GameTest: clamped target switching, aim
 * clips per quadrant, mission failure paths, bullets and triggers that must do nothing, tutorial
 * blinks that stop, and a PlayerPrefs wipe that happens only once. Several tests prove that
 * nothing happened by comparing the printed line count before and after a step. Some set component
 * fields or send engine messages directly to reach states the command strings cannot reach.
 */
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void TargetIndexIsClampedAtBothEndsAndTexturesMarkTheEnds()
	{
		// PreviousButton at index 0 keeps the index at 0. Its glow texture marks the first end
		// while NextButton stays plain.
		Play("enter Zone", "tap PreviousButton", "wait 0.1");
		NextTargetButton next = scene.Get<NextTargetButton>("NextButton");
		Assert.Equal(0, next.TargetedPerson);
		Assert.Equal("PreviousButton glow", scene.Get<GUITexture>("PreviousButton").texture.name);
		Assert.Equal("NextButton", scene.Get<GUITexture>("NextButton").texture.name);
		// Three Next taps from 0 go 0→1→2→2, stopping at the last of the three persons, and the
		// end textures swap.
		Then("tap NextButton", "tap NextButton", "tap NextButton", "wait 0.1");
		Assert.Equal(2, next.TargetedPerson);
		Assert.Equal("Person3", scene.Get<SmoothLookAtTarget>("Sniper").target.name);
		Assert.Equal("NextButton glow", scene.Get<GUITexture>("NextButton").texture.name);
		Assert.Equal("PreviousButton", scene.Get<GUITexture>("PreviousButton").texture.name);
	}

	[Theory]
	[InlineData(10, 10, "ANIM04")]
	[InlineData(10, -10, "ANIM01")]
	[InlineData(-10, -10, "ANIM02")]
	[InlineData(-10, 10, "ANIM03")]
	public void AimAnimationFollowsTheYawQuadrant(float x, float z, string clip)
	{
		Play();
		// Person1 is moved after Play but before coming out. Each sign pair of x and z selects the
		// clip in its data row.
		scene["Person1"].transform.position = new Vector3(x, 0, z);
		Then("enter Zone", "tap ComeOutButton", "wait 4");
		Assert.True(scene["SniperBody"].animation.IsPlaying(clip));
	}

	[Fact]
	public void AnyPersonLeftStandingFailsTheBlastingMission()
	{
		// Only one of the three persons is shot, so the car's arrival ends in failure and never
		// prints Accomplished.
		Play("shoot Person1", "wait 1.1", "enter TargetCar", "wait 2");
		InOrder("Failed shown: Failed", "TargetCar stopped", "Result shown: \"Mission Failed\"", "Reason shown: \"Target Escaped\"", "Home shown: Home", "Retry shown: Retry");
		Assert.Equal(0, Count("Accomplished shown: Accomplished"));
	}

	[Fact]
	public void NoShotAtAllFailsTheBlastingMission()
	{
		// An arrival with no shot at all fails at once, without any wait.
		Play("enter TargetCar");
		InOrder("Failed shown: Failed", "Result shown: \"Mission Failed\"");
	}

	[Fact]
	public void ParticlesOnAnObjectNotTaggedPersonsKillChangeNothing()
	{
		Play();
		// Sending the particle message with Drum as the other object leaves the shot path
		// untouched: no sound1 is printed, and checkingBlast is still true after 1.1 seconds, when
		// a shot person would have cleared it.
		Engine.Send(scene["Bullets"], "OnParticleCollision", scene["Drum"]);
		Then("wait 1.1");
		Assert.Equal(0, Count("sound: sound1"));
		Assert.True(scene.Get<Patrolling>("Bullets").checkingBlast);
	}

	[Fact]
	public void OnlyTheFirstBulletSetsOffEachThing()
	{
		// The first round sets everything off, and the identical second round must print no
		// further line.
		Play("shoot Drum", "shoot Tanker", "shoot Telephone", "shoot Logs", "wait 0.2");
		int before = Lines.Length;
		Then("shoot Drum", "shoot Tanker", "shoot Telephone", "shoot Logs", "wait 0.2");
		Assert.Equal(before, Lines.Length);
	}

	[Fact]
	public void OtherTagsDoNothing()
	{
		Play();
		int before = Lines.Length;
		// A new object with only a collider is sent enter and exit messages for each trigger. None
		// may print, retarget the camera or change the time scale.
		GameObject stranger = new GameObject("Stranger");
		Collider collider = stranger.AddComponent<Collider>();
		foreach (string name in new[] { "Zone", "TargetZone", "SlowZone", "SlowZone2", "Drum", "Tanker", "Telephone", "Logs", "Car", "TargetCar", "Car2", "Truck" })
			Engine.Send(scene[name], "OnTriggerEnter", collider);
		foreach (string name in new[] { "SlowZone", "SlowZone2", "ShootZone" })
			Engine.Send(scene[name], "OnTriggerExit", collider);
		Assert.Equal(before, Lines.Length);
		Assert.Equal("Person1", scene.Get<SmoothLookAt>("Main Camera").target.name);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void VehicleArrivingUnblastedFailsWithRetryInPlaceOfNext()
	{
		Play();
		// Next is enabled first so that hiding it prints "Next hidden".
		scene.Get<GUITexture>("Next").enabled = true;
		movingCar car = scene.Get<movingCar>("Car2");
		// With RightCarBlasted set, the car's arrival prints no failure.
		car.RightCarBlasted = true;
		Then("enter Car2");
		Assert.Equal(0, Count("Failed shown: Failed"));
		car.RightCarBlasted = false;
		Then("enter Car2", "wait 2");
		InOrder("Failed shown: Failed", "Car2 stopped", "Reason shown: \"Target Escaped\"", "sound: sound2", "Home shown: Home", "Retry shown: Retry", "Next hidden");
		// Retry is placed 410 × 1.5 = 615 pixels across.
		Assert.Equal(410 * 1.5f, scene.Get<GUITexture>("Retry").pixelInset.x);
		Assert.Equal(0, Count("Restart shown: Restart"));
		// The Truck stop is checked to print after the earlier Retry line.
		Then("enter Truck");
		InOrder("Retry shown: Retry", "Truck stopped");
	}

	[Fact]
	public void UnknownTutorialLineLeavesTheTextAsItIs()
	{
		Play();
		// An unrecognised line leaves the text empty and the GUIText disabled.
		scene.Get<TapTutorialGUIText>("TapText").GUITextTapTutorial("Tap to dance");
		Assert.Equal("", scene.Get<GUIText>("TapText").text);
		Assert.False(scene.Get<GUIText>("TapText").enabled);
	}

	[Theory]
	[InlineData("enter SlowZone;wait 0.2;tap ComeOutButton", "TapText shown: \"Tap to come out\"")]
	[InlineData("enter SlowZone2;wait 0.2;tap ComeOutButton2", "Hand shown: Hand")]
	[InlineData("tap ComeOutButton2;wait 0.2;tap TutorialNext", "TutorialNext shown: TutorialNext")]
	[InlineData("tap ComeOutButton2;wait 0.2;tap TutorialNext;wait 0.2;tap ShootButton", "TapText shown: \"Tap to shoot\"")]
	public void EachBlinkStopsAfterItsTap(string commands, string prompt)
	{
		Play("enter Zone");
		// Each data row holds several commands joined by ';'.
		Then(commands.Split(';'));
		// The prompt is counted after 1.5 seconds; two more seconds must show it no further times,
		// so the blink has stopped.
		Then("wait 1.5");
		int shown = Count(prompt);
		Then("wait 2");
		Assert.Equal(shown, Count(prompt));
	}

	[Fact]
	public void LeavingTheSecondSlowZoneSlowsTime()
	{
		// Leaving SlowZone2 on its own, without coming out first, also slows time to 0.3.
		Play("exit SlowZone2");
		Assert.Equal(0.3f, Time.timeScale);
	}

	[Fact]
	public void TouchFlashStaysOffAfterAShot()
	{
		// Firing before leaving ShootZone sets the static bulletShootAlert, and the touch prompt
		// is never shown.
		Play("tap FireButton", "exit ShootZone", "wait 0.1");
		Assert.Equal(0, Count("TouchText shown: \"Touch\""));
		Assert.True(BulletShooting.bulletShootAlert);
	}

	[Fact]
	public void PlayerPrefsStayWhenDeleteKeysIsOff()
	{
		Play();
		// A second PlayerPref_DeleteKeys added later prints no second wipe; the only one comes
		// from the scene's start.
		new GameObject("KeepPrefs").AddComponent<PlayerPref_DeleteKeys>();
		Assert.Equal(1, Count("PlayerPrefs wiped"));
	}
}
