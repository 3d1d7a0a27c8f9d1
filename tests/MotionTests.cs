/*
 * Checks cameras, characters and effects against positions, angles and counts worked out by hand.
 * Input axes, keys and buttons are set before frames run, mostly at the default 0.02 s each, and
 * positions are compared to three decimals. Collisions and hits are simulated by sending messages
 * with hand-made contact data.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Cameras, characters and effects, with numbers worked out by hand.
public class MotionTests : Scene
{
	/// <summary>
	/// The floor is centred 0.5 below the origin and is 1 unit thick, so with unit height its top
	/// lies at y 0.
	/// </summary>
	static Collider Floor()
	{
		var floor = Add<Collider>("floor");
		floor.transform.position = new Vector3(0, -0.5f, 0);
		floor.transform.localScale = new Vector3(100, 1, 100);
		return floor;
	}

	/// <summary>
	/// Compares each component to the given number of decimal places.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, int precision = 3)
	{
		Assert.Equal(expected.x, actual.x, precision);
		Assert.Equal(expected.y, actual.y, precision);
		Assert.Equal(expected.z, actual.z, precision);
	}

	[Fact]
	public void XSwitchesTheViewsAndTheLeftButtonHoldsTheLook()
	{
		// forceFirst is static, so it is reset before the rig is created.
		CamControl.forceFirst = false;
		var control = Add<CamControl>("rig");
		control.camObjects = Enumerable.Range(0, 4).Select(i => new GameObject("camera " + i)).ToArray();
		control.camScripts = new MonoBehaviour[] { Add<SmoothFollow>("look") };
		bool[] Active() => control.camObjects.Select(o => o.active).ToArray();
		Frames(2);
		// After two frames views 2 and 3 are expected on and the look script off.
		Assert.Equal(new[] { false, false, true, true }, Active());
		Assert.False(control.camScripts[0].enabled);

		// Holding X swaps the active pair; holding Mouse2 swaps it back.
		Input.SetKey(KeyCode.X, true);
		Frames(2);
		Assert.Equal(new[] { true, true, false, false }, Active());
		Input.SetKey(KeyCode.Mouse2, true);
		Frames(2);
		Assert.Equal(new[] { false, false, true, true }, Active());

		// The look script is on and the cursor locked only while the left button is held.
		Input.SetKey(KeyCode.Mouse0, true);
		Engine.Frame();
		Assert.True(control.camScripts[0].enabled);
		Assert.True(Screen.lockCursor);
		Input.SetKey(KeyCode.Mouse0, false);
		Engine.Frame();
		Assert.False(control.camScripts[0].enabled);
		Assert.False(Screen.lockCursor);
	}

	[Fact]
	public void TheStrategyCameraPansInItsOwnFrameZoomsWithinLimitsAndTurns()
	{
		var rig = Add<Camera>("rig").gameObject.AddComponent<CameraMovement>();
		rig.transform.rotation = Quaternion.Euler(0, 90, 0);
		Input.SetAxis("Horizontal", 1);
		Frames(5);
		// With a yaw of 90 the local right is -z; five frames end at z -0.6, 0.12 per frame, and
		// the pitch is expected at 45.
		Near(new Vector3(0, 0, -0.6f), rig.transform.position);
		Assert.Equal(45, rig.transform.eulerAngles.x, 3);

		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Mouse ScrollWheel", 0.1f);
		Frames(8);
		// Eight frames of scrolling are expected to stop the count at 10 with the height at 3; one
		// frame of reverse scroll brings it to 9.
		Assert.Equal(10, rig.ScrollCount);
		Assert.Equal(3, rig.transform.position.y, 3);
		Input.SetAxis("Mouse ScrollWheel", -0.1f);
		Engine.Frame();
		Assert.Equal(9, rig.ScrollCount);

		Input.SetAxis("Mouse ScrollWheel", 0);
		Input.SetKey(KeyCode.E, true);
		Frames(3);
		Input.SetKey(KeyCode.E, false);
		Input.SetKey(KeyCode.Q, true);
		Engine.Frame();
		// Three frames of E and one of Q are expected to leave a net turn of 4 degrees from the
		// starting 90.
		Assert.Equal(94, rig.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TheFollowingCameraSitsBehindTheTargetAtTheDampedHeightLookingAtIt()
	{
		var follow = Add<SmoothFollow>("camera");
		Engine.Frame();
		// Without a target the camera is expected to stay at the origin.
		Assert.Equal(Vector3.zero, follow.transform.position);

		follow.target = new GameObject("target").transform;
		follow.target.position = new Vector3(0, 1, 0);
		follow.target.rotation = follow.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Frame();
		// With the target at yaw 90, the camera is expected 10 units behind it along -x, its
		// height only partly damped up to 0.24.
		Near(new Vector3(-10, 0.24f, 0), follow.transform.position);
		Near((follow.target.position - follow.transform.position).normalized, follow.transform.TransformDirection(Vector3.forward));
	}

	[Fact]
	public void TheSideOnWalkerMovesAlongXTurnsAndJumpsOnlyFromTheGround()
	{
		Floor();
		var walker = Add<BidimensionalControlin3D>("visitor");
		walker.transform.position = new Vector3(0, 0.5f, 0);
		Input.SetAxis("Horizontal", 1);
		// Eleven frames end at x 1.2, ten steps of 0.12, facing yaw 90.
		Frames(11);
		Near(new Vector3(1.2f, 0.5f, 0), walker.transform.position);
		Assert.Equal(90, walker.transform.eulerAngles.y, 3);

		Input.SetAxis("Horizontal", -1);
		Frames(26);
		Assert.Equal(270, walker.transform.eulerAngles.y, 3);
		Assert.Equal(1.2f - 26 * 0.12f, walker.transform.position.x, 3);

		Input.SetAxis("Horizontal", 0);
		Input.SetButton("Jump", true);
		Engine.Frame();
		// The first jump frame rises 0.152 and the second 0.144, so each rise is 0.008 smaller
		// than the last.
		Assert.Equal(0.5f + 0.152f, walker.transform.position.y, 4);
		Engine.Frame();
		Assert.Equal(0.5f + 0.152f + 0.144f, walker.transform.position.y, 4);
	}

	/// <summary>
	/// The camera is 10 above the origin looking straight down and the mouse is at the screen
	/// centre, so the click meets the floor at the origin while the walker starts at x 5.
	/// </summary>
	static ClickandGo2 ClickOnTheFloor()
	{
		Floor();
		var eye = Add<Camera>("camera");
		eye.transform.position = new Vector3(0, 10, 0);
		eye.transform.rotation = Quaternion.Euler(90, 0, 0);
		var walker = Add<ClickandGo2>("visitor");
		walker.gameObject.AddComponent<CharacterController>();
		walker.transform.position = new Vector3(5, 0.5f, 0);
		walker.cam = eye;
		Input.mousePosition = new Vector3(512, 384, 0);
		Input.SetButton("Fire1", true);
		return walker;
	}

	[Fact]
	public void ClickAndGoWalksToTheClickedPointAndStopsWithinOneUnit()
	{
		var walker = ClickOnTheFloor();
		Frames(200);
		// The walker is expected to stop between 0.5 and 1 unit from the clicked point and then
		// stay still.
		Assert.InRange(Vector3.Distance(walker.transform.position, Vector3.zero), 0.5f, 1);
		Vector3 stopped = walker.transform.position;
		Frames(5);
		Assert.Equal(stopped, walker.transform.position);
	}

	[Fact]
	public void ClickAndGoStopsOnAWallButNotOnTheFloor()
	{
		var walker = ClickOnTheFloor();
		Frames(10);
		// A hit moving downward, as on the floor, must not stop the walk; a sideways hit must.
		walker.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { moveDirection = new Vector3(0, -1, 0) });
		Vector3 walking = walker.transform.position;
		Engine.Frame();
		Assert.NotEqual(walking, walker.transform.position);
		walker.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { moveDirection = new Vector3(-1, 0, 0) });
		Vector3 stopped = walker.transform.position;
		Frames(5);
		Assert.Equal(stopped, walker.transform.position);
	}

	[Fact]
	public void TheCharacterTurnsToWhereItMovesAndKeepsItsFacingStandingStill()
	{
		var character = Add<TridimensionalCharacterRotation>("character");
		for (int i = 0; i < 60; i++) {
			character.transform.position = character.transform.position + new Vector3(-0.1f, 0.05f, 0);
			Engine.Frame();
		}
		// Moving by (-0.1, 0.05, 0) each frame is expected to turn it to yaw 270 with no pitch, so
		// the vertical part is ignored.
		Assert.Equal(270, character.transform.eulerAngles.y, 2);
		Assert.Equal(0, character.transform.eulerAngles.x, 2);
		Quaternion facing = character.transform.rotation;
		Frames(5);
		Assert.Equal(facing, character.transform.rotation);
	}

	[Fact]
	public void WalkingIntoABodyPushesItSidewaysUnlessKinematicOrFromAbove()
	{
		var pusher = Add<CharacterControllerPush>("visitor");
		var crate = Add<Rigidbody>("crate");
		var collider = crate.gameObject.AddComponent<Collider>();
		void Push(Vector3 move) => pusher.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { moveDirection = move, collider = collider });
		Push(new Vector3(1, -0.2f, 0.5f));
		// Direction (1, -0.2, 0.5) gives velocity (2, 0, 1): the vertical part is dropped and the
		// rest doubled.
		Assert.Equal(new Vector3(2, 0, 1), crate.velocity);

		crate.velocity = Vector3.zero;
		// A hit with y -0.5 counts as from above and a kinematic body is not pushed, so the
		// velocity stays zero; the last hit, on a collider without a body, must not throw.
		Push(new Vector3(1, -0.5f, 0));
		crate.isKinematic = true;
		Push(new Vector3(1, 0, 0));
		Assert.Equal(Vector3.zero, crate.velocity);
		pusher.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { moveDirection = Vector3.up, collider = Add<Collider>("wall") });
	}

	[Fact]
	public void TheThrusterLiftsOnlyUnderPositiveVerticalAndRollsWithHorizontal()
	{
		var thruster = Add<Rigidbody>("ship").gameObject.AddComponent<ThrusterController>();
		thruster.gameObject.AddComponent<ConstantForce>();
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 1);
		Engine.Frame();
		// Vertical 1 gives an upward relative force of 15 and Horizontal 1 a roll of -0.9 degrees,
		// read as 359.1.
		Assert.Equal(new Vector3(0, 15, 0), thruster.constantForce.relativeForce);
		Assert.Equal(360 - 0.9f, thruster.transform.eulerAngles.z, 3);
		Assert.True(thruster.rigidbody.freezeRotation);
		Input.SetAxis("Vertical", -1);
		Engine.Frame();
		Assert.Equal(Vector3.zero, thruster.constantForce.relativeForce);
	}

	[Fact]
	public void TheJetEmitsPulsesAndSoundsAtMostOncePerSoundrate()
	{
		var jet = Add<ParticleEmitter>("jet").gameObject.AddComponent<emitpropulsor>();
		jet.gameObject.AddComponent<Light>();
		jet.gameObject.AddComponent<AudioSource>();
		jet.jetsound = new UnityEngine.AudioClip();
		jet.soundrate = 0.05f;
		Input.SetAxis("Vertical", 1);
		Engine.Frame();
		Assert.True(jet.particleEmitter.emit);
		// The light is expected to follow a cosine pulse between 0 and 3.
		Assert.Equal((Mathf.Cos(0.04f * Mathf.PI) * 0.5f + 0.5f) * 3, jet.light.intensity, 4);
		Frames(4);
		// Over these frames at most two sounds are expected, the first being jetsound.
		Assert.Equal(2, jet.audio.oneShots.Count);
		Assert.Same(jet.jetsound, jet.audio.oneShots[0]);

		Input.SetAxis("Vertical", 0);
		Frames(5);
		Assert.False(jet.particleEmitter.emit);
		Assert.Equal(0, jet.light.intensity);
		// With no input the emitter and light go off and no further sound is played.
		Assert.Equal(2, jet.audio.oneShots.Count);
	}

	[Fact]
	public void TheEnemyChasesTheVisitorHurtsItWithinReachAndPauses()
	{
		var visitor = Add<DamageCounter>("visitor");
		visitor.gameObject.tag = "Player";
		visitor.transform.position = new Vector3(0, 0, 2);
		var enemy = Add<EnemyChaser>("enemy");
		enemy.gameObject.AddComponent<CharacterController>();
		Frames(6);
		// Six frames bring the enemy from z 0 to 0.6 towards the visitor at z 2; the seventh is
		// expected to deal 5 damage.
		Assert.Equal(0.6f, enemy.transform.position.z, 3);
		Assert.Empty(visitor.damages);
		Engine.Frame();
		Assert.Equal(new[] { 5f }, visitor.damages);
		Frames(45);
		// No second hit comes in the next 45 frames, but one does within 10 more.
		Assert.Single(visitor.damages);
		Frames(10);
		Assert.Equal(2, visitor.damages.Count);
	}

	[Fact]
	public void TheExplosionPushesAndHurtsBodiesInItsRadiusThenGoes()
	{
		var explosion = Add<ParticleEmitter>("explosion").gameObject.AddComponent<ExplosionEffect>();
		DamageCounter Body(float x)
		{
			var body = Add<DamageCounter>("body");
			body.gameObject.AddComponent<Rigidbody>();
			body.gameObject.AddComponent<Collider>();
			body.transform.position = new Vector3(x, 0, 0);
			return body;
		}
		DamageCounter near = Body(2), far = Body(5.6f);
		Engine.Frame();
		// The body at x 2 is expected to move along (2, 3, 0) normalised times 6 and take 70
		// damage; the one at 5.6 lies outside the radius.
		Near(new Vector3(2, 3, 0) / System.MathF.Sqrt(13) * 6, near.rigidbody.velocity);
		Assert.Equal(new[] { 70f }, near.damages.Select(d => (float)System.Math.Round(d, 3)));
		Assert.Equal(Vector3.zero, far.rigidbody.velocity);
		Assert.Empty(far.damages);
		Assert.True(explosion.particleEmitter.emit);

		// After 69 more frames the emitter is off but the object remains; 10 frames later it is
		// gone.
		Frames(69);
		Assert.False(explosion.particleEmitter.emit);
		Assert.True(explosion.gameObject);
		Frames(10);
		Assert.False(explosion.gameObject);
	}

	[Fact]
	public void AnImpactLeavesItsDecalOnScenarioItsPrefabsAndDamageThenGoes()
	{
		var shell = Add<CollisionEffects>("shell");
		shell.decal = new GameObject("decal");
		shell.particlesatdie = new GameObject("smoke");
		shell.ExplosionPrefab = new GameObject("blast");
		shell.dodamage = true;
		shell.damage = 10;
		var wall = Add<DamageCounter>("wall");
		wall.gameObject.tag = "Scenario";
		shell.gameObject.SendMessage("OnCollisionEnter", Hit(wall.gameObject.AddComponent<Collider>(), new Vector3(0, 1, 0), new Vector3(0, 0, -1)));
		Engine.Frame();
		GameObject Copy(string name) => Engine.objects.Single(g => g.name == name + "(Clone)");
		// The decal is expected 0.1 along the normal from the contact, with its up axis on the
		// normal; smoke and blast sit at the contact.
		Near(new Vector3(0, 1, -0.1f), Copy("decal").transform.position);
		Near(new Vector3(0, 0, -1), Copy("decal").transform.rotation * Vector3.up);
		Near(new Vector3(0, 1, 0), Copy("smoke").transform.position);
		Near(new Vector3(0, 1, 0), Copy("blast").transform.position);
		Assert.Equal(new[] { 10f }, wall.damages);
		Assert.False(shell.gameObject);
	}

	[Fact]
	public void AnImpactOnAnythingElseLeavesNoDecalAndNoDamageWithoutDodamage()
	{
		var shell = Add<CollisionEffects>("shell");
		shell.decal = new GameObject("decal");
		var crate = Add<DamageCounter>("crate");
		// An untagged target gets no decal and, with dodamage off, no damage, yet the shell still
		// goes.
		shell.gameObject.SendMessage("OnCollisionEnter", Hit(crate.gameObject.AddComponent<Collider>(), Vector3.zero, Vector3.up));
		Engine.Frame();
		Assert.DoesNotContain(Engine.objects, g => g.name == "decal(Clone)");
		Assert.Empty(crate.damages);
		Assert.False(shell.gameObject);
	}

	[Fact]
	public void ScrapingMakesASparkAtTheContactAtMostOncePerTimerate()
	{
		var sparks = Add<SparkEmitter>("blade");
		sparks.Sparks = new GameObject("spark");
		var ground = Add<Collider>("ground");
		void Scrape(float speed) => sparks.gameObject.SendMessage("OnCollisionStay", Hit(ground, new Vector3(1, 2, 3), Vector3.up, new Vector3(speed, 0, 0)));
		int Count() => Engine.objects.Count(g => g.name == "spark(Clone)");
		Engine.Frame();
		// Two scrapes in one frame are expected to make only one spark, at the contact point.
		Scrape(2);
		Scrape(2);
		Assert.Equal(1, Count());
		Near(new Vector3(1, 2, 3), Engine.objects.Single(g => g.name == "spark(Clone)").transform.position);
		Frames(6);
		// A scrape at speed 0.05 is expected to make no spark; a fast one after the wait makes the
		// second.
		Scrape(0.05f);
		Assert.Equal(1, Count());
		Scrape(2);
		Assert.Equal(2, Count());
	}
}
