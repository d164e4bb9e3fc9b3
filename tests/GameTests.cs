/*
 * Drives the game through Program.Step, one typed line per frame. Because the constructor calls
 * Load, each test starts from a fresh menu. "play" enters the level, and a tag name jumps the
 * player onto that object.
 */
using UnityEngine;
using Xunit;

public class GameTests {

	public GameTests() => Program.Load();

	static Animator Death => GameObject.FindWithTag("Player").GetComponent<Animator>();

	[Fact]
	public void MenuButtonsSwing() {
		var menu = Program.Find<Animation>();
		Program.Step("");
		Assert.Equal(Mathf.Cos(0.1f), menu.play.transform.position.x);
	}

	[Fact]
	public void PlayLoadsLevelAndQuitAsksToQuit() {
		Program.Step("quit");
		Assert.True(Application.quitRequested);
		Program.Step("play");
		Assert.NotNull(Program.Find<timer>());
	}

	[Fact]
	public void CameraFollowsPlayer() {
		Program.Step("play");
		Program.Step("save");
		Assert.Equal(new Vector3(30, 1, -10), Program.Find<Camera>().transform.position);
	}

	[Fact]
	public void KeySwitchesMaskWithOneGrowingWave() {
		Program.Step("play");
		Program.Step("save");
		Program.Step("1");
		var camera = Program.Find<Camera>();
		var wave = Program.Find<Light>();
		Assert.Equal(30, wave.transform.position.x);
		Assert.Same(Program.Find<makeWave>().sound, AudioSource.played);
		Program.Step("2");
		Assert.Equal(1, camera.cullingMask);
		// Runs frames until the wave's object is destroyed, or for at most 1000 frames, and then
		// checks that its light grew to at least 350.
		for (int i = 0; i < 1000 && wave.gameObject != null; i++) Program.Step("");
		Assert.True(wave.cookieSize >= 350);
		Program.Step("2");
		Assert.Equal(2, camera.cullingMask);
	}

	[Fact]
	public void TimeBarKillsAndRefillsAtSave() {
		Program.Step("play");
		// At the stub's 0.02 seconds per frame, 1600 frames make 32 seconds of game time.
		for (int i = 0; i < 1600; i++) Program.Step("");
		Assert.True(Death.GetBool("death"));
		// Touching save is expected to refill the bar.
		Program.Step("save");
		Assert.True(Program.Find<timer>().image.fillAmount > 0.99f);
	}

	[Theory, InlineData("chute"), InlineData("pic")]
	public void TrapKillsPlayer(string trap) {
		Program.Step("play");
		Assert.False(Death.GetBool("death"));
		// The trap tag moves the player onto the trap and makes them touch.
		Program.Step(trap);
		Assert.True(Death.GetBool("death"));
	}
}
