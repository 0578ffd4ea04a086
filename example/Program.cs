// The example host: it does Unity's part for src/drag.cs. It builds the scene in code, as the scene
// file would, sets the script going, then runs one command a line from standard input (README.md).
using System;
using System.Globalization;
using HedgehogTeam.EasyTouch;
using UnityEngine;

public class Program {

	// Loads the scene in place of the one before, and returns its drag, enabled and not yet started.
	public static drag Build(int width, int height) {
		// Set first because Camera.ScreenPointToRay reads Screen.width and Screen.height to turn
		// pixels into rays.
		Screen.width = width;
		Screen.height = height;
		// Iterates a copy because Destroy removes each object from Engine.objects; Destroy
		// deactivates it first, which drops its coroutines and sends OnDisable, then OnDestroy.
		foreach (GameObject o in Engine.objects.ToArray()) UnityEngine.Object.Destroy(o);

		GameObject camera = new GameObject("Camera");
		// Camera.main looks up the active object with this tag. At height 40 and pitched 90
		// degrees the camera looks straight down, so the upper half of the screen maps to positive
		// z.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 40, 0);
		camera.transform.eulerAngles = new Vector3(90, 0, 0);
		// Layers 8 and 9 let Raycast masks tell these apart: Pitch spans x -50..50 and z -30..30,
		// AimArea only z 0..30, both flat at height 0.
		Box("Pitch", 8, new Vector3(0, 0, 0), new Vector3(100, 0, 60));
		Box("AimArea", 9, new Vector3(0, 0, 15), new Vector3(100, 0, 30));

		GameObject ball = new GameObject("Ball");
		ball.AddComponent<ConstantForce>();
		tsg_PropulsionPhysics pro = ball.AddComponent<tsg_PropulsionPhysics>();
		pro.body = ball.AddComponent<Rigidbody>();
		pro.target = new GameObject("Target").transform;

		string[] names = { "Player1", "Player2", "Player3", "Oponent1", "Oponent2" };
		Vector3[] places = { new Vector3(-5, 0, 0), new Vector3(-15, 0, 10), new Vector3(-20, 0, -12), new Vector3(10, 0, 10), new Vector3(15, 0, -10) };
		GameObject[] players = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			// Player boxes are 2 units on layer 10, centred on the ground, so their tops are at y
			// 1.
			players[i] = Box(names[i], 10, places[i], new Vector3(2, 2, 2));
			// The first three become PlayerTeam1, the last two OponentTeam; commands and Find must
			// use the Oponent spelling as written.
			players[i].tag = i < 3 ? "PlayerTeam1" : "OponentTeam";
			players[i].AddComponent<Player_Script>();
		}

		new GameObject("APEWeapon").AddComponent<APEWeapon>();
		GameObject game = new GameObject("Game");
		InGameState_Script inGame = game.AddComponent<InGameState_Script>();
		// The ranges give Player1..Player3 and Oponent1..Oponent2.
		inGame.players = players[0..3];
		inGame.oponents = players[3..5];
		// AddComponent runs drag's OnEnable, if it has one, before the fields below are set;
		// Start, run on the first Step, sees them all.
		drag d = game.AddComponent<drag>();
		d.easy = new GameObject("EasyTouch").AddComponent<EasyTouch>();
		d.ball = ball;
		d.ballon = ball.transform;
		d.ballscript = ball.AddComponent<Sphere>();
		d.pro = pro;
		d.target = pro.target;
		d.passobj = new GameObject("PassObj").transform;
		d.hitpos = new GameObject("HitPos");
		d.applaudi = new GameObject("Applause").AddComponent<AudioSource>();
		d.bar = new GameObject("PowerBar").AddComponent<EnergyBar>();
		// Starts hidden, so button presses can be seen showing it.
		d.bar.gameObject.SetActive(false);
		return d;
	}

	static GameObject Box(string name, int layer, Vector3 position, Vector3 size) {
		GameObject o = new GameObject(name);
		o.layer = layer;
		o.transform.position = position;
		o.AddComponent<BoxCollider>().size = size;
		return o;
	}

	static void Main(string[] args) {
		// Any argument count but two falls back to 1920 by 1080; a non-number throws here, outside
		// the loop's catch.
		drag d = Build(args.Length == 2 ? int.Parse(args[0]) : 1920, args.Length == 2 ? int.Parse(args[1]) : 1080);
		// One frame so drag's Start has run before rect1 and rect2 are printed.
		Frames(1);
		Console.WriteLine("start rect1=" + d.rect1 + " rect2=" + d.rect2);
		string line;
		while ((line = Console.ReadLine()) != null) {
			// Splits on spaces and drops empty entries, so blank lines are skipped.
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			try {
				Console.WriteLine(line.Trim() + " " + Run(d, w));
			} catch (Exception e) {
				// Script methods are invoked through reflection, which wraps what they throw in a
				// TargetInvocationException, so the inner message is the useful one.
				Console.WriteLine(line.Trim() + " error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	static string Run(drag d, string[] w) {
		switch (w[0]) {
		case "frame":
		case "wait":
			// wait converts seconds to 30 fps frames, rounded: wait 0.5 steps 15 frames.
			Frames(w[0] == "frame" ? int.Parse(w[1]) : (int)Math.Round(F(w[1]) * 30));
			// The newest bullet still in the scene; destroyed bullets are removed from
			// Engine.objects.
			GameObject bullet = Engine.objects.FindLast(o => o.name == "Bullet");
			return "launcher=" + d.shootkick.transform.position + " angles=" + d.shootkick.transform.eulerAngles + " passobj=" + d.passobj.position
				+ " power=" + N(d.power) + " bar=" + d.bar.gameObject.activeSelf + " bullet=" + (bullet == null ? "none" : bullet.transform.position.ToString());
		case "own":
			// none clears the owner; any other word must name an active object.
			d.ballscript.owner = w[1] == "none" ? null : Find(w[1]);
			return "owner=" + w[1];
		case "state":
			// Enum.Parse is case-sensitive here, so states are given as PLAYING, THROW_IN_CHASING
			// or CORNER_CHASING.
			d.inGame.state = Enum.Parse<InGameState_Script.InGameState>(w[1]);
			return "state=" + d.inGame.state;
		case "put":
			Find(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
			return "position=" + Find(w[1]).transform.position;
		case "turn":
			Find(w[1]).transform.eulerAngles = new Vector3(F(w[2]), F(w[3]), F(w[4]));
			return "eulerAngles=" + Find(w[1]).transform.eulerAngles;
		case "unselectable":
			Find(w[1]).GetComponent<Player_Script>().temporallyUnselectable = bool.Parse(w[2]);
			return "temporallyUnselectable=" + Find(w[1]).GetComponent<Player_Script>().temporallyUnselectable;
		case "down":
		case "up":
			// SendMessage skips inactive objects, so after disable these change nothing.
			d.gameObject.SendMessage(w[0] == "down" ? "On_ButtonDown" : "On_ButtonUp", w[1]);
			return "power=" + N(d.power) + " bar=" + d.bar.gameObject.activeSelf + " PressPass=" + d.PressPass;
		case "hold":
			// One On_ButtonPress, then one frame, per count: hold Pass 10 sends 10 presses over 10
			// frames.
			for (int i = int.Parse(w[2]); i > 0; i--) {
				d.gameObject.SendMessage("On_ButtonPress", w[1]);
				Frames(1);
			}
			return "power=" + N(d.power) + " bar=" + d.bar.gameObject.activeSelf + " PressPass=" + d.PressPass;
		case "touch":
		case "release":
			Vector2 at = new Vector2(F(w[1]), F(w[2]));
			// FingerDown raises On_TouchStart and On_TouchDown at once; while the finger stays
			// down, EasyTouch raises On_TouchDown again each frame.
			if (w[0] == "touch") EasyTouch.FingerDown(at);
			else EasyTouch.FingerUp(at);
			return "start=" + d.start + " startpos=" + d.startpos + " play=" + d.play + " hitpos=" + d.hitpos.transform.position;
		case "pick":
			// Calls checkplayerhit directly with a Gesture at the given pixels, without going
			// through EasyTouch.
			return "player=" + Name(d.checkplayerhit(new Gesture { position = new Vector2(F(w[1]), F(w[2])) }));
		case "shoot":
			GameObject kicker = Find(w[2]);
			// Objects are appended, so index count is the first object the shot creates, read as
			// its bullet.
			int count = Engine.objects.Count;
			// Cleared so the report shows whether this shot started the applause.
			d.applaudi.isPlaying = false;
			d.shoot(w[1], kicker);
			APEWeapon s = d.shootkick;
			return "angles=" + s.transform.eulerAngles + " bulletSpeed=" + N(s.bulletSpeed) + " bulletSpeedDelta=" + N(s.bulletSpeedDelta)
				+ " horizontalSpread=" + N(s.horizontalSpread) + " verticalSpread=" + N(s.verticalSpread) + " bulletLife=" + N(s.bulletLife)
				+ " bulletAcceleration=" + s.bulletAcceleration + " bulletGlobalAcceleration=" + s.bulletGlobalAcceleration
				+ " bullet=" + (Engine.objects.Count > count ? Engine.objects[count].GetComponent<Bullet>().velocity.ToString() : "none")
				+ (w[1] == "PlayerPass" ? " target=" + d.target.position + " velocity=" + d.ball.GetComponent<Rigidbody>().velocity + " bPassButton=" + d.ballscript.bPassButton : "")
				+ " applaudi=" + d.applaudi.isPlaying + " isTrigger=" + kicker.GetComponent<Collider>().isTrigger;
		case "nearest":
			// Any word but players or oponents throws, reported as an error line.
			GameObject[] team = w[1] == "players" ? d.inGame.players : w[1] == "oponents" ? d.inGame.oponents : throw new Exception("players or oponents");
			return "player=" + Name(d.SearchPlayerNearBall(team));
		case "disable":
		case "enable":
			// Deactivating sends OnDisable and drops the object's coroutines.
			d.gameObject.SetActive(w[0] == "enable");
			return "activeSelf=" + d.gameObject.activeSelf;
		}
		// Caught in Main and printed after the command.
		throw new Exception("unknown command");
	}

	static void Frames(int count) {
		for (int i = 0; i < count; i++) Engine.Step(1 / 30f);
	}

	static GameObject Find(string name) {
		// GameObject.Find only sees active objects, so a disabled one counts as missing.
		return GameObject.Find(name) ?? throw new Exception("no object named " + name);
	}

	static string Name(GameObject o) {
		return o == null ? "none" : o.name;
	}

	static float F(string s) {
		// Invariant culture, so a dot is the decimal separator whatever the machine's locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static string N(float f) {
		// At most two decimals with trailing zeros dropped: 3.3 prints 3.3, 100 prints 100.
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
