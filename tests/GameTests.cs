/*
 * The tests send Console output into a StringWriter, drive each scene through Program.Command, and
 * check what was printed (levels, sounds, particles, sprites, "ad") and where objects ended up.
 * The constructor runs Program.Build before each test and Dispose puts the console back. Host,
 * Console and GameManager.Instance are static and shared, so running tests in parallel is turned
 * off. Each Play reloads a level, which clears Host's objects and routines but leaves
 * GameManager's flags as they were.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each scene from its build index, driven by play/'s commands through the engine stand-in.
/// </summary>
public class GameTests : IDisposable {
	/// <summary>
	/// Everything Host prints is collected here, so assertions can read the whole output of a test.
	/// </summary>
	readonly StringWriter printed = new StringWriter();
	readonly TextWriter console = Console.Out;

	public GameTests () {
		Console.SetOut(printed);
		Program.Build();
	}

	public void Dispose () { Console.SetOut(console); }

	/// <summary>
	/// Loading first means every command acts on a freshly built scene.
	/// </summary>
	static void Play (int level, params string[] commands) {
		Host.Load(level);
		Do(commands);
	}

	static void Do (params string[] commands) {
		foreach (var command in commands) Program.Command(command);
	}

	static GameObject Find (string name) => GameObject.Find(name);
	static float Alpha (string name) => Find(name).GetComponent<tk2dSprite>().color.a;

	[Fact]
	public void PressesTheCarFrame () {
		Play(2, "wait 7.5", "tap button", "wait 8.5");
		Assert.Equal("grip", Find("carFrame").transform.parent.name);
		Do("wait 9");
		Assert.Contains("sound machineSound", printed.ToString());
		Assert.EndsWith("particles 5\nsound great\nlevel 3\n", printed.ToString());
	}

	[Fact]
	public void FitsTheBodyPartsAndATyre () {
		Play(3, "wait 10.5", "drag door rectDoor", "wait 0.6");
		Assert.Equal("Scene_02", Find("door").transform.parent.name);
		// The precision of 3 rounds both values to three decimal places before comparing them.
		Assert.Equal(-1.977898f, Find("door").transform.position.y, 3);
		Do("wait 8", "drag sidePart rectDoorGlass", "wait 8.5", "drag seat rectBackScreen", "wait 8.5");
		Do("drag backLight rectBackLight", "wait 8.5", "drag frontLight rectFrontLight", "wait 7.5", "tap tyre2");
		// Tapping a tyre removes its button object, while the other tyres stay.
		Assert.Null(Find("tyre2"));
		Assert.NotNull(Find("tyre1"));
		Do("drag tyre2_1 rectTyre1", "wait 3", "drag tyre2_2 rectTyre2");
		Assert.Equal("Scene_02", Find("tyre2_2").transform.parent.name);
		Do("wait 3");
		Assert.EndsWith("level 4\nad\n", printed.ToString());
	}

	[Fact]
	public void FitsTheFrontAndTheEngineBay () {
		Play(4, "wait 0.1");
		// This is the whole output, so entering level 4 prints exactly one ad request and nothing
		// else within 0.1 s.
		Assert.Equal("level 4\nad\n", printed.ToString());
		Do("wait 3.5", "drag frontScreen rectFrontScreen", "wait 8", "drag fanGrill rectFanGrill", "wait 8");
		Do("drag bumperGrill rectBumperGrill", "wait 8", "tap engine", "wait 17.5");
		Assert.Equal("Scene_03", Find("engine").transform.parent.name);
		Assert.Equal(-0.71f, Find("engine").transform.position.y, 3);
		Do("tap battery", "wait 17.5", "tap generator", "wait 17.5", "drag bonut rectBonut");
		Assert.Equal(0, Alpha("generator"));
		Assert.Equal(0, Alpha("battery"));
		Do("wait 3");
		Assert.EndsWith("sound great\nlevel 5\n", printed.ToString());
	}

	[Fact]
	public void Welds () {
		Play(5, "wait 22");
		var celebration = "particles 1\nparticles 2\nparticles 3\nparticles 4\nparticles 5\nsound great\n";
		var weld = "sound weldingSound\n" + celebration;
		// The expected output is exact: each weld prints its particles and sound, then the
		// celebration, and level 6 follows the second weld.
		Assert.Equal("level 5\nparticles welding_particles1\n" + weld + "particles welding_particles2\n" + weld + "level 6\n", printed.ToString());
	}

	[Fact]
	public void PaintsTheCar () {
		Play(6, "wait 2.5", "tap colorRed", "tap pipe", "wait 4.5");
		Assert.Contains("particles red_paint\nsound paintSound\n", printed.ToString());
		Assert.Contains("sprite car red_car_03\n", printed.ToString());
		Do("wait 2.5", "tap colorPink", "tap pipe", "wait 4.5");
		Assert.Contains("sprite car pink0\n", printed.ToString());
		// By now painting has made the next button pressable, which a tap at the start of the
		// scene is not.
		Do("wait 2.5", "tap nextButton", "wait 0.1");
		// Index 7 has no builder, so Load only prints the level line.
		Assert.EndsWith("level 7\n", printed.ToString());
	}

	[Fact]
	public void APartDroppedOutsideItsPlaceGoesBackWithItsPulseAndHints () {
		// A wrong drop must put the part back where it was picked up, show hand2, hide the given
		// hand and restart the pulse, which is seen as a scale change over 0.1 s.
		void DropWrong (string part, string wrong, string hand) {
			var picked = Find(part).transform.position;
			Do($"drag {part} {wrong}");
			Assert.Equal(picked.x, Find(part).transform.position.x, 3);
			Assert.Equal(picked.y, Find(part).transform.position.y, 3);
			Assert.Equal(1, Alpha("hand2"));
			Assert.Equal(0, Alpha(hand));
			var scale = Find(part).transform.localScale.x;
			Do("wait 0.1");
			Assert.NotEqual(scale, Find(part).transform.localScale.x);
			Assert.StartsWith("lifter", Find(part).transform.parent.name);
		}
		Play(3, "wait 10.5", "drag door rectDoor", "wait 8.5");
		DropWrong("sidePart", "rectBackLight", "hand3");
		Do("drag sidePart rectDoorGlass", "wait 8.5");
		DropWrong("seat", "rectDoor", "hand4");
		// Loading another level inside the same test starts scene 4 from nothing.
		Play(4, "wait 3.5");
		DropWrong("frontScreen", "rectBonut", "hand1");
	}

	[Fact]
	public void ButtonsIgnoreTapsUntilTheirStepIsReady () {
		// The tap comes before any wait, so the button ignores it.
		Play(2, "tap button", "wait 8");
		Assert.DoesNotContain("machineSound", printed.ToString());
		Play(3, "wait 10", "tap tyre1", "wait 0.1");
		Assert.NotNull(Find("tyre1"));
		// nextButton cannot be pressed yet, so this tap only prints "can't".
		Play(6, "tap colorRed", "tap nextButton", "wait 0.1");
		Assert.False(GameManager.Instance.red);
		Assert.Null(Find("pipe").GetComponent<Drag1>());
		Assert.DoesNotContain("level 7", printed.ToString());
	}

	[Fact]
	public void PaintClearsColourFlagsLeftFromBefore () {
		// The flag is set before loading, to check that the Paint scene clears it.
		GameManager.Instance.blue = true;
		Play(6, "wait 2.5", "tap colorRed", "tap pipe", "wait 4.5");
		Assert.False(GameManager.Instance.blue);
		Assert.DoesNotContain("blue", printed.ToString());
		Assert.Contains("sprite car red_car_03", printed.ToString());
	}

	[Fact]
	public void ThePipeMovesOnlyUpAndDown () {
		Play(6, "wait 2.5", "tap colorBlue");
		var start = Find("pipe").transform.position;
		// Calling Host directly allows checking the pipe in the middle of the drag, before it is
		// released.
		Host.Press("pipe");
		Host.Move(new Vector3(start.x + 3, start.y + 2, 0), 5);
		Assert.Equal(start.x, Find("pipe").transform.position.x, 3);
		Assert.Equal(start.y + 2, Find("pipe").transform.position.y, 3);
		Host.Release();
		// After the release the pipe is back at its starting height.
		Assert.Equal(start.y, Find("pipe").transform.position.y, 3);
	}
}
