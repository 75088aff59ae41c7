/*
 * Runs the game's scripts through Player with the command lines a user would type, then checks
 * printed output, object fields and drawn labels. Each test builds a scene with Play, which sends
 * Console output into one writer. Run clears that writer first, so each call returns only what its
 * own lines printed. Player and the engine stubs share static state (Input, GUI labels, the asked
 * level) and Console.SetOut is process-wide, so the assembly attribute turns off parallel tests.
 * The root object is named after its script type, each field object after its field.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game's scripts run through the Player with the command lines a user types.</summary>
public class GameTests {
	Player player;
	/// <summary>
	/// xUnit creates a new class instance for each test, so output never carries from one test into
	/// another.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>Builds the script's scene, runs the lines and returns what was printed since the last call.</summary>
	string Play(Type script, params string[] lines) {
		Console.SetOut(output);
		player = new Player(script);
		return Run(lines);
	}

	string Run(params string[] lines) {
		output.GetStringBuilder().Clear();
		foreach (var line in lines) {
			player.Run(line);
		}
		// Carriage returns are stripped so expected strings can use \n on any platform.
		return output.ToString().Replace("\r", "");
	}

	GameObject Object(string name) { return player.objects.Find(o => o.name == name); }
	T Part<T>(string name) where T : Component { return Object(name).GetComponent<T>(); }
	/// <summary>
	/// Labels from the last OnGUI pass, joined with |; empty when none were drawn.
	/// </summary>
	string Labels() { return string.Join("|", GUI.labels); }

	[Theory]
	[InlineData(typeof(CactusLScript), 35, -30, 1.75f, true)]
	[InlineData(typeof(MoundLScript), 35, -15, 2.25f, false)]
	[InlineData(typeof(MoundRScript), 5, 15, 2.25f, false)]
	[InlineData(typeof(MovementScript), 5, 30, 1.75f, true)]
	public void SceneryScrollsTowardMinusZAndWrapsToItsStart(Type script, int speed, float x, float y, bool clearsVelocity) {
		Play(script, "frames 2");
		// Two frames of 0.02 s: speed 35 gives z = -2 * 35 * 0.02 = -1.4, speed 5 gives -0.2.
		Assert.Equal(-2 * speed * 0.02f, Object(script.Name).transform.position.z, 4);
		var drift = new Vector3(1, 2, 3);
		Part<Rigidbody>(script.Name).velocity = drift;
		// After one frame from z -50 the object is expected back at its start (x, y, 100); some
		// scripts zero the velocity, the others keep the drift.
		Run("move " + script.Name + " 0 0 -50", "frames 1");
		Assert.Equal(new Vector3(x, y, 100), Object(script.Name).transform.position);
		Assert.Equal(clearsVelocity ? Vector3.zero : drift, Part<Rigidbody>(script.Name).velocity);
	}

	[Fact]
	public void BoatLogsFramesAndRocksFromFrame101() {
		// The leading newline makes EndsWith match 99 and 100 as whole lines.
		Assert.EndsWith("\n99\n100\n", "\n" + Play(typeof(RockTheBoat), "frames 100"));
		Assert.Equal(0, Object("RockTheBoat").transform.rotation.z);
		Assert.Equal("101\n102\n", Run("frames 2"));
		Assert.Equal(-0.02f, Object("RockTheBoat").transform.rotation.z, 5);
	}

	[Fact]
	public void TriggerZonesHoldGoFromEnterToExit() {
		Play(typeof(Trigger1), "enter Trigger1");
		Assert.True(Part<Trigger1>("Trigger1").go);
		Run("exit Trigger1");
		Assert.False(Part<Trigger1>("Trigger1").go);
		// A second Play builds a new scene in the same test; Run clears the output of the first.
		Assert.Equal("in\n", Play(typeof(FireBox), "enter FireBox"));
		Assert.True(Part<FireBox>("FireBox").go);
		Assert.Equal("out\n", Run("exit FireBox"));
		Assert.False(Part<FireBox>("FireBox").go);
	}

	[Theory]
	[InlineData(typeof(Level2to3), 7)]
	[InlineData(typeof(Level35to3), 10)]
	[InlineData(typeof(Level4toMenu), 7)]
	public void DoorLoadsItsSceneOnlyWhileSomeoneIsInside(Type door, int scene) {
		// Clicks before entering or after leaving the trigger zone print nothing.
		Assert.Equal("", Play(door, "click " + door.Name, "enter triggerLvl", "exit triggerLvl", "click " + door.Name));
		// triggerLvl is a field object that Player gives a Trigger1 script through its carried
		// table.
		Assert.Equal($"LoadLevel {scene}\n", Run("enter triggerLvl", "hover " + door.Name, "click " + door.Name));
	}

	[Fact]
	public void TakenKeyOpensTheLockedDoor() {
		Play(typeof(Level3to4), "click key");
		Assert.True(Part<Unlock>("key").isKeyOn);
		Assert.All(new[] { "key1", "key2", "key3", "key4" }, name => Assert.False(Part<Renderer>(name).enabled));
		Assert.Equal("LoadLevel 8\n", Run("enter triggerLvl", "click Level3to4"));
	}

	[Fact]
	public void LockedDoorAsksForTheKeyUntilThePlayerLeaves() {
		Assert.Equal("", Play(typeof(Level3to4), "click Level3to4"));
		Assert.Equal("", Labels());
		// Labels shows only the last frame's pass: the prompt stays while the player is inside and
		// is gone after exit.
		Assert.Equal("", Run("enter triggerLvl", "click Level3to4", "frames 3"));
		Assert.Equal("A Key Is Needed", Labels());
		Run("exit triggerLvl");
		Assert.Equal("", Labels());
	}

	[Theory]
	[InlineData(typeof(Transition2to35), 9)]
	[InlineData(typeof(Transition35to3), 4)]
	[InlineData(typeof(Transition3to4), 5)]
	[InlineData(typeof(Transition4), 0)]
	public void TransitionLoadsItsSceneAfter125Frames(Type transition, int scene) {
		// 125 frames are 2.5 s at 0.02 s each; nothing prints by then, and the load comes within
		// five more frames.
		Assert.Equal("", Play(transition, "frames 125"));
		Assert.Equal($"LoadLevel {scene}\n", Run("frames 5"));
	}

	[Theory]
	[InlineData(typeof(menuscript), "Level1", 0)]
	[InlineData(typeof(menuscript), "Level2", 1)]
	[InlineData(typeof(menuscript), "Level3", 2)]
	[InlineData(typeof(menuscript), "Level4", 3)]
	[InlineData(typeof(LoadLevel), "Menu", 0)]
	[InlineData(typeof(LoadLevel), "Level1", 1)]
	[InlineData(typeof(LoadLevel), "Controls", 2)]
	public void MenuButtonLoadsItsScene(Type menu, string button, int scene) {
		// send calls the named method directly, so each button name is a method of the menu
		// script.
		Assert.Equal($"LoadLevel {scene}\n", Play(menu, $"send {menu.Name} {button}"));
	}

	[Fact]
	public void FaderClearsTheScreenThenEndSceneFadesToBlackAndLoadsScene2() {
		Play(typeof(ScreenFader));
		var overlay = Part<GUITexture>("ScreenFader");
		Assert.Equal(new Rect(0, 0, 1920, 1080), overlay.pixelInset);
		Run("frames 98");
		Assert.True(overlay.enabled);
		Assert.True(overlay.color.a > 0.05f);
		Run("frames 1");
		Assert.False(overlay.enabled);
		Assert.Equal(Color.clear, overlay.color);
		// Each send is one fade step outside any frame: 98 print nothing, the 99th loads scene 2.
		for (int i = 0; i < 98; i++) {
			Assert.Equal("", Run("send ScreenFader EndScene"));
		}
		Assert.True(overlay.enabled);
		Assert.Equal("LoadLevel 2\n", Run("send ScreenFader EndScene"));
	}

	[Fact]
	public void LanternClickStartsTheFireAndWarns() {
		// musicOne is started and the lantern raised first, so the click can be seen to stop the
		// one and bring the other down to y 3.
		Play(typeof(FireBurst), "send musicOne Play", "move lantern 0 8 0", "frames 1");
		Assert.False(Part<ParticleEmitter>("theEmitter").emit);
		Assert.False(Part<Light>("theEmitter").enabled);
		Run("click FireBurst");
		Assert.False(Part<AudioSource>("musicOne").isPlaying);
		Assert.True(Part<AudioSource>("glass").isPlaying && Part<AudioSource>("fireSound").isPlaying);
		Assert.True(Part<AudioSource>("musicTwo").isPlaying);
		Assert.Equal(0.5f, Part<AudioSource>("musicTwo").delay);
		Assert.Equal(3, Object("lantern").transform.position.y);
		Assert.All(new[] { "theEmitter", "secondEmitter", "thirdEmitter", "fourthEmitter" }, name => Assert.True(Part<ParticleEmitter>(name).emit));
		Assert.True(Part<Light>("theEmitter").enabled && Part<Light>("secondEmitter").enabled);
		// The click is itself a frame; the warning lasts 149 more frames and is gone on the next.
		Run("frames 149");
		Assert.Equal("Avoid the Fire and Traps!", Labels());
		Run("frames 1");
		Assert.Equal("", Labels());
	}

	[Fact]
	public void HigherLanternLightsTheOtherFlamesOnlyOnceBelow3Point2() {
		// From y 9 the first click lights only the first emitter; the second click lights the
		// second and third.
		Play(typeof(FireBurst), "move lantern 0 9 0", "click FireBurst");
		Assert.True(Part<ParticleEmitter>("theEmitter").emit);
		Assert.False(Part<ParticleEmitter>("secondEmitter").emit || Part<ParticleEmitter>("fourthEmitter").emit);
		Assert.False(Part<Light>("secondEmitter").enabled);
		Run("click FireBurst");
		Assert.True(Part<ParticleEmitter>("secondEmitter").emit && Part<ParticleEmitter>("thirdEmitter").emit);
		Assert.True(Part<Light>("secondEmitter").enabled);
	}

	[Fact]
	public void FireSpreadsPairByPairAndStretchesTheFireBox() {
		// At frame 500 no pair burns and the fire box z scale is 5.5; frame 501 lights oC1 and iC1
		// together.
		Play(typeof(FireTrns), "frames 500");
		Assert.False(Part<ParticleEmitter>("oC1").emit);
		Assert.Equal(5.5f, Object("fireBox").transform.localScale.z);
		Run("frames 1");
		Assert.True(Part<ParticleEmitter>("oC1").emit && Part<ParticleEmitter>("iC1").emit);
		Assert.False(Part<ParticleEmitter>("oC2").emit);
		Run("frames 2499");
		Assert.False(Part<ParticleEmitter>("iC7").emit);
		Assert.True(Part<ParticleEmitter>("oC6").emit);
		Assert.Equal(32.5f, Object("fireBox").transform.localScale.z);
		Run("frames 1");
		Assert.True(Part<ParticleEmitter>("oC7").emit && Part<ParticleEmitter>("iC7").emit);
		// Lighting the seventh pair leaves the scale at 32.5.
		Assert.Equal(32.5f, Object("fireBox").transform.localScale.z);
	}

	[Fact]
	public void ClickedGroundTorchGoesToTheHandLit() {
		// hover sends OnMouseOver without a click: the ground torch turns red but is not picked
		// up.
		Play(typeof(TorchScript), "hover torchGround");
		Assert.Equal(Color.red, Part<Renderer>("torchGround").material.color);
		Assert.False(Part<Renderer>("hand").enabled || Part<ParticleSystem>("fireEmitter").enableEmission);
		Run("click torchGround");
		Assert.False(Part<Renderer>("torchGround").enabled);
		Assert.True(Part<Renderer>("torchHand").enabled && Part<Renderer>("hand").enabled);
		Assert.All(new[] { "fireEmitter", "smokeEmitter", "sparksEmitter", "glowEmitter" }, name => Assert.True(Part<ParticleSystem>(name).enableEmission));
		Assert.True(Part<TorchScript>("TorchScript").inHand);
	}

	[Fact]
	public void FinaleRollsTheCreditsInTheirWindowsAfterTheClick() {
		// intense is started by hand so the click can be seen to stop it; without a click, 300
		// frames draw no credits and leave the train at z 0.
		Play(typeof(Finale), "send intense Play", "frames 300");
		Assert.Equal("", Labels());
		Assert.Equal(0, Object("train").transform.position.z);
		Run("click Finale");
		Assert.True(Part<AudioSource>("fin").isPlaying);
		Assert.False(Part<AudioSource>("intense").isPlaying);
		Assert.Equal(-0.1f, Object("train").transform.position.z, 4);
		var credits = new[] { "Designed by Alex MoRgan", "ProgRammed by Sam KelleR", "PRoduced by NoRthwind Studio", "ThanK You for plaYing" };
		// Each credit shows for 200 frames, with 50 blank frames before the next, the first
		// appearing 200 frames after the click frame.
		Run("frames 199");
		foreach (var credit in credits) {
			Assert.Equal("", Labels());
			Run("frames 1");
			Assert.Equal(credit, Labels());
			Run("frames 199");
			Assert.Equal(credit, Labels());
			Run("frames 1");
			Assert.Equal("", Labels());
			Run("frames 49");
		}
		// The printed count starts at the click frame: 1 + 199 + 4 * 250 + 100 = 1300; frame 1301
		// asks for scene 12.
		Assert.EndsWith("1300\n", Run("frames 100"));
		Assert.Equal("1301\nLoadLevel 12\n", Run("frames 1"));
	}

	[Fact]
	public void MetalClingsOnEachClick() {
		Play(typeof(MetalCling), "hover MetalCling");
		Assert.False(Part<AudioSource>("metalSound").isPlaying);
		Run("click MetalCling");
		Assert.True(Part<AudioSource>("metalSound").isPlaying);
	}

	[Fact]
	public void VTogglesTheColliderAndOtherKeysDoNothing() {
		// Player lower-cases keys, so "key V" below hits the same toggle and flips it back.
		Assert.Equal("Open\n", Play(typeof(ToggleIsTrigger), "key v"));
		Assert.True(Part<Collider>("ToggleIsTrigger").isTrigger);
		Assert.Equal("", Run("key x"));
		Assert.True(Part<Collider>("ToggleIsTrigger").isTrigger);
		Assert.Equal("Locked\n", Run("key V"));
		Assert.False(Part<Collider>("ToggleIsTrigger").isTrigger);
	}

	[Fact]
	public void ClickPlaysTheAnimation() {
		// Frames alone do not start the animation; only the click does.
		Play(typeof(ani), "frames 3");
		Assert.False(Part<Animation>("ani").isPlaying);
		Run("click ani");
		Assert.True(Part<Animation>("ani").isPlaying);
	}
}
