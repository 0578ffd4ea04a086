/*
 * Checks drag's observable behaviour by stepping frames of 1/30 s over a freshly built scene.
 * Input reaches drag either as SendMessage calls of On_ButtonDown, On_ButtonPress and On_ButtonUp
 * with a button name, or as EasyTouch.FingerDown and FingerUp at screen pixels, which the
 * downward-looking camera maps onto the pitch. Results are read back from drag's public fields and
 * from scene objects found by name. Every test steps at least one frame before it checks drag, so
 * Start has run.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine;
using Xunit;

// The engine stand-in's scene is one for the process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example host's scene and runs drag through the engine's frames and messages.
public class DragTests {
	/// <summary>
	/// xUnit makes a new DragTests instance for each test, so Build runs per test and destroys the
	/// previous objects; Time.time and EasyTouch's static finger state are not reset.
	/// </summary>
	drag d = Program.Build(1920, 1080);

	static void Frames(int count) {
		// The same frame step as the host's, so 12 frames is 0.4 s and 18 frames 0.6 s.
		for (int i = 0; i < count; i++) Engine.Step(1 / 30f);
	}

	void Button(string message, string buttonName) {
		d.gameObject.SendMessage(message, buttonName);
	}

	static void Near(Vector3 expected, Vector3 actual) {
		// Compares by overall distance, within 0.01 units, not per component.
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual);
	}

	[Fact]
	public void StartLaysOutTheButtonAreasAndFindsTheLauncher() {
		Frames(1);
		Assert.Equal(new Rect(0, 840, 384, 270), d.rect1);
		Assert.Equal(new Rect(1600, 840, 384, 270), d.rect2);
		Assert.Same(GameObject.Find("APEWeapon").GetComponent<APEWeapon>(), d.shootkick);
		Assert.Same(d.gameObject.GetComponent<InGameState_Script>(), d.inGame);
	}

	[Fact]
	public void UpdateKeepsTheLauncherAboveTheBallFacingAsTheOwner() {
		d.ball.transform.position = new Vector3(1, 0, 2);
		d.ballscript.owner = GameObject.Find("Player1");
		d.ballscript.owner.transform.eulerAngles = new Vector3(0, 90, 0);
		Frames(1);
		// The launcher sits 0.75 above the ball; 327 is -33 degrees of pitch read back in 0..360,
		// and yaw 90 follows the owner's turn.
		Near(new Vector3(1, 0.75f, 2), d.shootkick.transform.position);
		Near(new Vector3(1, 0, 2), d.passobj.position);
		Near(new Vector3(327, 90, 0), d.shootkick.transform.eulerAngles);
	}

	[Fact]
	public void PowerChargesWhileHeldAndTheBarHidesAfterRelease() {
		d.ballscript.owner = GameObject.Find("Player1");
		Frames(1);
		d.power = 50;
		Button("On_ButtonDown", "Pass");
		Assert.True(d.bar.gameObject.activeSelf);
		// A press resets power to 0 though it was 50 just before; each On_ButtonPress then adds
		// 3.3.
		Assert.Equal(0, d.power);
		Button("On_ButtonPress", "Pass");
		Assert.Equal(3.3f, d.power, 3);
		for (int i = 0; i < 30; i++) Button("On_ButtonPress", "Pass");
		// 31 presses at 3.3 would make 102.3, so the bar is expected to stop at 100.
		Assert.Equal(100, d.bar.valueCurrent);
		Button("On_ButtonUp", "Pass");
		Assert.True(d.PressPass);
		// After release the bar outlives 12 frames (0.4 s) but is gone by 18 (0.6 s).
		Frames(12);
		Assert.True(d.bar.gameObject.activeSelf);
		Frames(6);
		Assert.False(d.bar.gameObject.activeSelf);
	}

	[Fact]
	public void TheBarNeedsAnOwnerARepressKeepsItAndChasingStatesPass() {
		Frames(1);
		// With no owner the Pass button shows no bar and leaves PressPass false.
		Button("On_ButtonDown", "Pass");
		Button("On_ButtonUp", "Pass");
		Assert.False(d.bar.gameObject.activeSelf);
		Assert.False(d.PressPass);

		d.ballscript.owner = GameObject.Find("Player1");
		Button("On_ButtonDown", "Shoot");
		Button("On_ButtonUp", "Shoot");
		Frames(9);
		Button("On_ButtonDown", "Shoot");
		// A second press 9 frames after release, then 9 more frames, passes the 18-frame point
		// where the bar would have hidden, yet it stays shown.
		Frames(9);
		Assert.True(d.bar.gameObject.activeSelf);
		Assert.False(d.PressPass);

		// In either chasing state a single Shoot press is expected to set PressPass; it is cleared
		// between the two so the second check stands alone.
		d.inGame.state = InGameState_Script.InGameState.THROW_IN_CHASING;
		Button("On_ButtonDown", "Shoot");
		Assert.True(d.PressPass);
		d.PressPass = false;
		d.inGame.state = InGameState_Script.InGameState.CORNER_CHASING;
		Button("On_ButtonDown", "Shoot");
		Assert.True(d.PressPass);
	}

	[Fact]
	public void TouchesSetStartposHitposAndPlayUntilDisabled() {
		Frames(1);
		// Pixel y 270 is halfway down the lower half: the ray leans by tan 30° times 0.5, so from
		// height 40 it meets the ground at z -11.55, on Pitch (layer 8) but short of AimArea.
		EasyTouch.FingerDown(new Vector2(960, 270));
		Near(new Vector3(0, 0, -11.55f), d.startpos);
		Assert.False(d.play);
		EasyTouch.FingerUp(new Vector2(960, 270));
		// y 810 mirrors this to z +11.55, inside AimArea (layer 9, z 0..30); startpos keeps the
		// first touch, hitpos takes this one, and play holds until the finger lifts.
		EasyTouch.FingerDown(new Vector2(960, 810));
		Near(new Vector3(0, 0, -11.55f), d.startpos);
		Near(new Vector3(0, 0, 11.55f), d.hitpos.transform.position);
		Assert.True(d.play);
		EasyTouch.FingerUp(new Vector2(960, 810));
		Assert.False(d.play);

		// Once drag's object is inactive, a touch held through a frame leaves play false.
		d.gameObject.SetActive(false);
		EasyTouch.FingerDown(new Vector2(960, 810));
		Frames(1);
		Assert.False(d.play);
	}

	[Fact]
	public void AFirstTouchOffLayer8LeavesStartpos() {
		Frames(1);
		// With Pitch inactive, z -11.55 meets nothing, as AimArea starts at z 0, so start turns
		// true while startpos stays zero.
		GameObject.Find("Pitch").SetActive(false);
		EasyTouch.FingerDown(new Vector2(960, 270));
		Assert.True(d.start);
		Assert.Equal(Vector3.zero, d.startpos);
	}

	[Fact]
	public void CheckplayerhitGivesThePlayerUnderATouch() {
		Frames(1);
		// Pixels (1200, 780) give a ray whose x and z each grow 0.2566 per unit of drop; after 39
		// units it is at (10, 1, 10), the top of Oponent1's box. (960, 100) lands near x 0, z -18,
		// clear of every player.
		Assert.Same(GameObject.Find("Oponent1"), d.checkplayerhit(new Gesture { position = new Vector2(1200, 780) }));
		Assert.Null(d.checkplayerhit(new Gesture { position = new Vector2(960, 100) }));
	}

	[Fact]
	public void APlayerTeam1ShotFliesCurvingTowardTheCentre() {
		GameObject kicker = GameObject.Find("Player1");
		kicker.transform.eulerAngles = new Vector3(0, 90, 0);
		// A non-zero force, so the shot can be seen clearing it.
		d.ball.transform.position = new Vector3(6.6f, 0, 0);
		d.ball.GetComponent<ConstantForce>().force = new Vector3(1, 0, 0);
		Frames(1);
		d.shoot("PlayerTeam1", kicker);
		Near(new Vector3(353.4f, 90, 0), d.shootkick.transform.eulerAngles);
		Near(new Vector3(-2, -9.6f, 0), d.shootkick.bulletGlobalAcceleration);
		Assert.Equal(Vector3.zero, d.ball.GetComponent<ConstantForce>().force);
		Bullet bullet = GameObject.Find("Bullet").GetComponent<Bullet>();
		Vector3 launched = bullet.velocity;
		// Tested as a range because SpawnBullet varies the speed randomly by bulletSpeedDelta.
		Assert.InRange(launched.magnitude, 24.4f, 35.6f);
		Frames(1);
		// One frame later the velocity has grown by (-2, -9.6, 0) / 30; this holds only while
		// facing times bulletAcceleration adds nothing.
		Near(launched + new Vector3(-2, -9.6f, 0) / 30, bullet.velocity);
		Assert.True(d.applaudi.isPlaying);
		Assert.True(kicker.GetComponent<Collider>().isTrigger);
		// isTrigger holds through 13 frames and is cleared by 19.
		Frames(12);
		Assert.True(kicker.GetComponent<Collider>().isTrigger);
		Frames(6);
		Assert.False(kicker.GetComponent<Collider>().isTrigger);
	}

	[Fact]
	public void AGoalkickFacesDownThePitchFromEitherHalf() {
		Frames(1);
		d.ball.transform.position = new Vector3(0, 0, -20);
		d.shoot("goalkick", GameObject.Find("Player1"));
		// 342 is -18 degrees of pitch read back in 0..360; yaw is 0 from z -20 and 180 from z 20.
		Near(new Vector3(342, 0, 0), d.shootkick.transform.eulerAngles);
		d.ball.transform.position = new Vector3(0, 0, 20);
		d.shoot("goalkick", GameObject.Find("Player1"));
		Near(new Vector3(342, 180, 0), d.shootkick.transform.eulerAngles);
	}

	[Fact]
	public void APassReachesTheNearestTeammateOrLaunchesNothing() {
		GameObject kicker = GameObject.Find("Player1");
		Rigidbody body = d.ball.GetComponent<Rigidbody>();
		d.ball.transform.position = new Vector3(-12, 0, -8);
		d.ballscript.owner = kicker;
		d.ballscript.bPassButton = true;
		Frames(1);
		// The owner Player1 is left out; Player3 at √80 ≈ 8.9 from the ball is nearer than Player2
		// at √333 ≈ 18.2.
		d.shoot("PlayerPass", kicker);
		Vector3 receiver = GameObject.Find("Player3").transform.position;
		Near(receiver, d.target.position);
		// Replays the flight for 0.75 s under gravity, which lands on the target exactly when tir
		// was given 0.75 seconds.
		Near(receiver, d.ball.transform.position + body.velocity * 0.75f + Physics.gravity * (0.75f * 0.75f / 2));
		Assert.False(d.ballscript.bPassButton);
		Assert.Null(GameObject.Find("Bullet"));

		GameObject.Find("Player2").GetComponent<Player_Script>().temporallyUnselectable = true;
		GameObject.Find("Player3").GetComponent<Player_Script>().temporallyUnselectable = true;
		body.velocity = Vector3.zero;
		d.ballscript.bPassButton = true;
		// With the owner left out and both teammates unselectable there is no receiver: the
		// velocity stays zero and bPassButton stays true.
		d.shoot("PlayerPass", kicker);
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.True(d.ballscript.bPassButton);
	}

	[Fact]
	public void SearchPlayerNearBallGivesTheNearestPlayer() {
		Frames(1);
		d.ball.transform.position = new Vector3(12, 0, 4);
		// From (12, 0, 4), Oponent1 is √40 ≈ 6.3 away and Oponent2 √205 ≈ 14.3.
		Assert.Same(GameObject.Find("Oponent1"), d.SearchPlayerNearBall(d.inGame.oponents));
	}

	[Fact]
	public void SearchPlayerNearBallSkipsTheOwnerAndUnselectablePlayers() {
		Frames(1);
		d.ball.transform.position = new Vector3(-12, 0, -8);
		d.ballscript.owner = GameObject.Find("Player1");
		GameObject.Find("Player3").GetComponent<Player_Script>().temporallyUnselectable = true;
		// Player3 (√80) is nearest but unselectable, and Player1 (√113 ≈ 10.6) is the owner, so
		// Player2 (√333) is expected despite being farther.
		Assert.Same(GameObject.Find("Player2"), d.SearchPlayerNearBall(d.inGame.players));
		GameObject.Find("Player2").GetComponent<Player_Script>().temporallyUnselectable = true;
		Assert.Null(d.SearchPlayerNearBall(d.inGame.players));
	}
}
