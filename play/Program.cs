// The Unity editor's part, and no more: builds each scene's named objects by build index, then
// turns typed commands (wait S, tap NAME, drag NAME TARGET) into frames and pointer input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main (string[] args) {
		Build();
		// Without an argument the game starts at build index 2, which Build maps to Scene_01; a
		// non-numeric argument makes int.Parse throw.
		Host.Load(args.Length > 0 ? int.Parse(args[0]) : 2);
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Command (string line) {
		// RemoveEmptyEntries lets repeated or trailing spaces through, and a blank line gives no
		// words and is ignored.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// The invariant culture makes "7.5" parse the same under any locale; Host.Run rounds to
		// whole 0.02 s frames, so "wait 7.5" runs 375 frames.
		if (words[0] == "wait") Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (words[0] == "tap" && Host.Press(words[1])) Host.Release();
		else if (words[0] == "drag" && GameObject.Find(words[2]) is GameObject target && Host.Press(words[1])) {
			// Each of the 10 steps sends OnMouseDrag and runs one frame, so a drag also advances
			// time by 10 frames before the release.
			Host.Move(target.transform.position, 10);
			Host.Release();
		} else Console.WriteLine("can't " + line);
	}

	/// <summary>
	/// The scenes of this code: 2 to 6.
	/// </summary>
	public static void Build () {
		// Each entry only runs when Host.Load clears the objects and builds that index, so scenes
		// are rebuilt fresh on every load.
		Host.Scenes[2] = () => {
			var script = Script<Scene_01>("Scene_01");
			// A NAME:PARENT spec looks its parent up at once, so parents are listed before their
			// children, as lifter comes before grip:lifter here.
			Add<tk2dSprite>("lifter grip:lifter hook indication bodyMaterial meter needle bodyMaker carFrame");
			Add<AudioSource>("slidingMetal metalSound machineSound");
			Button("button", "buttonAction", script);
		};
		Host.Scenes[3] = () => {
			var script = Script<Scene_02>("Scene_02");
			Add<tk2dSprite>("hand1 hand2 hand3 hand4 hand5 hand6 hand7 hand8 hand9 hook1 hook2 tyres");
			Parts("Door SidePart Seat BackLight FrontLight");
			Targets("rectDoor rectDoorGlass rectBackScreen rectBackLight rectFrontLight rectTyre1 rectTyre2");
			for (int i = 1; i <= 5; i++) {
				// For i = 2 this makes button tyre2 under tyres, sending msgTyre2 to Scene_02, and
				// its pieces tyre2_1 and tyre2_2, which also hang from tyres and not from tyre2.
				Button("tyre" + i + ":tyres", "msgTyre" + i, script);
				Add<tk2dSprite>("tyre" + i + "_1:tyres tyre" + i + "_2:tyres");
			}
			// Add finds the existing tyre buttons by name, so this only gives each one a pulse and
			// makes no new objects.
			Add<ScaleBtnEffect>("tyre1 tyre2 tyre3 tyre4 tyre5");
			Add<AudioSource>("pick drop");
		};
		Host.Scenes[4] = () => {
			var script = Script<Scene_03>("Scene_03");
			Add<tk2dSprite>("hand1 hand2 hand3 hand4 hand5 hand6 hand7 hand8 tyre1 tyre2 tyre3");
			Parts("FrontScreen FanGrill BumperGrill Bonut");
			Targets("rectFrontScreen rectFanGrill rectBumperGrill rectBonut");
			foreach (var (part, grip) in new[] { ("Engine", 3), ("Battery", 1), ("Generator", 2) }) {
				// For Battery this gives "roadLifterBattery lifterBattery hook1:lifterBattery
				// grip1:hook1", then button battery under roadLifterBattery sending batteryAction.
				Add<tk2dSprite>($"roadLifter{part} lifter{part} hook{grip}:lifter{part} grip{grip}:hook{grip}");
				Button(part.ToLower() + ":roadLifter" + part, part.ToLower() + "Action", script);
			}
			Add<AudioSource>("pick drop");
		};
		Host.Scenes[5] = () => {
			Script<Scene_04>("Scene_04");
			Add<tk2dSprite>("welding1 handle1:welding1 welding2 handle2:welding2");
			Add<ParticleSystem>("welding_particles1 welding_particles2");
			Add<AudioSource>("weldingSound");
		};
		Host.Scenes[6] = () => {
			var script = Script<Paint>("Paint");
			Add<tk2dSprite>("hand1 hand2 color pipe car");
			// GetSpriteIdByName returns an index into this list and SetSprite prints the name at
			// that index.
			GameObject.Find("car").GetComponent<tk2dSprite>().collection = "car red_car_03 green_car_03 pipe_03 black002 blue4 pink0".Split(' ');
			foreach (var color in "Red Yellow Purple Black Blue Pink".Split(' ')) {
				Button("color" + color, "color" + color + "Action", script);
				Add<ParticleSystem>(color.ToLower() + "_paint");
			}
			var next = Button("nextButton", "next", script);
			// With a zero-sized box collider, Host.Press refuses the button, so tapping it prints
			// "can't" until its collider gets a size.
			next.transform.localScale = Vector3.zero;
			next.AddComponent<BoxCollider>().size = Vector3.zero;
			Add<AudioSource>("paintSound pick drop");
		};
	}

	/// <summary>
	/// Objects named NAME or NAME:PARENT, made once; each gets a T.
	/// </summary>
	static void Add<T> (string names) where T : Component, new() {
		foreach (var spec in names.Split(' ')) {
			var name = spec.Split(':');
			// An existing object of the same name is reused, so repeating a name only adds another
			// component to it.
			var go = GameObject.Find(name[0]) ?? new GameObject(name[0]);
			// The parent must already exist, or this dereferences null; setting the parent keeps
			// the child's world position.
			if (name.Length > 1) go.transform.parent = GameObject.Find(name[1]).transform;
			go.AddComponent<T>();
		}
	}

	static GameObject Script<T> (string name) where T : Component, new() {
		// Every scene script object comes with the "great" sound and particle objects 1 to 5.
		Add<AudioSource>("great");
		Add<ParticleSystem>("1 2 3 4 5");
		Add<T>(name);
		return GameObject.Find(name);
	}

	static GameObject Button (string spec, string message, GameObject target) {
		Add<tk2dButton>(spec);
		var button = GameObject.Find(spec.Split(':')[0]);
		button.AddComponent<tk2dSprite>();
		button.GetComponent<tk2dButton>().targetObject = target;
		button.GetComponent<tk2dButton>().messageName = message;
		return button;
	}

	/// <summary>
	/// Each part rides on its lifter and pulses.
	/// </summary>
	static void Parts (string parts) {
		foreach (var part in parts.Split(' ')) {
			// "SidePart" gives part sidePart on lifter lifterSidePart.
			var name = char.ToLower(part[0]) + part.Substring(1);
			Add<tk2dSprite>($"lifter{part} {name}:lifter{part}");
			Add<ScaleBtnEffect>(name);
		}
	}

	/// <summary>
	/// The places parts are dragged to, in a column of their own away from the parts.
	/// </summary>
	static void Targets (string names) {
		Add<Renderer>(names);
		var i = 0;
		foreach (var name in names.Split(' ')) {
			var target = GameObject.Find(name);
			// i counts up, so the first target sits at (10, 0), the second at (10, 2), and so on.
			target.transform.position = new Vector3(10, 2 * i++, 0);
			// A 1 by 1 size makes each target's bounds reach 0.5 either side of its position.
			target.GetComponent<Renderer>().size = new Vector3(1, 1, 0);
		}
	}
}
