/*
 * Drives a character through flick drags, taps and landings, then checks its rigidbody, the flick
 * component's counters, a shaking camera and the bumper, bat and fan it meets. The constructor
 * sets three tutorial flags on the score object, places the shake camera at (0, 5, -8), creates
 * the character and runs one frame, so each test starts from the same scene. Each test mixes input
 * calls with Host.Frame or Host.Run to move time on before it asserts.
 */
using UnityEngine;
using Xunit;

/// <summary>Flick, tap to jump, landing with camera shake, bumpers, bats and fan.</summary>
public class FlickAndJumpTests : SceneTest
{
	readonly score_total score;
	readonly GameObject shake;
	readonly GameObject chara;
	readonly main_Flick flick;
	readonly Rigidbody body;

	public FlickAndJumpTests()
	{
		// Setting tuto_a, tuto_f and tuto_c to 1 lets flicks and taps act at once; tests clear one
		// of them to check the blocked path.
		score = Score(s => s.tuto_a = s.tuto_f = s.tuto_c = 1);
		shake = Make("ShakeCamera", typeof(ShakeCamera));
		// Later asserts measure the shake offset from this exact starting point.
		shake.transform.position = new Vector3(0, 5, -8);
		chara = Chara();
		flick = chara.GetComponent<main_Flick>();
		body = chara.GetComponent<Rigidbody>();
		Host.Frame();
	}

	[Fact]
	public void FlickPushesAlongTheDrag()
	{
		Drag(0, 50);
		Host.Frame(0.02f);
		// A 50-unit drag along screen y ends as a velocity of 3 along world z.
		Assert.Equal(new Vector3(0, 0, 3), body.velocity);
		Assert.Equal(3f, flick.velocity.magnitude, 3);
		Assert.True(chara.transform.position.z > 0);
	}

	[Fact]
	public void FlickMovesNothingAfterItsWindowOrBeforeTheTutorialAllowsIt()
	{
		// A drag held for 1.3 seconds falls outside the flick window and leaves the body still. A
		// normal drag after tuto_f is cleared is also ignored.
		Drag(0, 50, 1.3f);
		Assert.Equal(new Vector3(0, 0, 0), body.velocity);
		score.tuto_f = 0;
		Drag(0, 50);
		Assert.Equal(new Vector3(0, 0, 0), body.velocity);
	}

	[Fact]
	public void FlickVoiceHoldsTheSharedLockForOneSecond()
	{
		score.tuto_s = 1;
		Drag(0, 50);
		Assert.True(score.sound_f);
		// The flick voice sets sound_f, and it must be clear again within 1.1 seconds.
		Host.Run(1.1f);
		Assert.False(score.sound_f);
	}

	[Fact]
	public void LongFlickClosesTheFlickTutorialPanel()
	{
		score.tuto_a = 0;
		GameObject next = Make("tu05");
		next.SetActive(false);
		ui_room_t tu04 = Panel("tu04", next);
		// A 20-unit drag is too short to close tu04, while a 40-unit drag closes it and shows
		// tu05.
		Drag(0, 20);
		Host.Run(0.3f);
		Assert.True(tu04.gameObject.activeSelf);
		Drag(0, 40);
		Host.Run(0.3f);
		Assert.False(tu04.gameObject.activeSelf);
		Assert.True(next.activeSelf);
	}

	[Fact]
	public void TapJumpsAtMostThreeTimesUntilALanding()
	{
		Tap(chara);
		Assert.Equal(1, flick.click_count);
		// Each tap adds 10 to vertical velocity: three taps reach 30 and a fourth is ignored.
		// After a landing, one more tap reaches 40.
		Assert.Equal(10f, body.velocity.y);
		Assert.Equal(new Vector3(1, 1, 1), body.angularVelocity);
		Tap(chara);
		Tap(chara);
		Tap(chara);
		Assert.Equal(30f, body.velocity.y);
		Land(chara);
		Tap(chara);
		Assert.Equal(40f, body.velocity.y);
		score.tuto_c = 0;
		Tap(chara);
		Assert.Equal(40f, body.velocity.y);
	}

	[Fact]
	public void FirstJumpClosesTheTapTutorialPanel()
	{
		score.tuto_a = 0;
		ui_room_t tu06 = Panel("tu06", Make("tu07"));
		Host.Frame();
		Tap(chara);
		Host.Run(0.3f);
		Assert.False(tu06.gameObject.activeSelf);
	}

	[Fact]
	public void LandingShakesTheCameraAndResetsTheJumps()
	{
		Tap(chara);
		Land(chara);
		Assert.NotNull(GameObject.Find("c_eff_obj(Clone)"));
		Assert.Equal(0, flick.click_count);
		Host.Frame();
		// One frame after landing, the camera has moved by more than zero but by no more than 0.05
		// times 1.5. After 0.6 seconds it is back at its start.
		Vector3 moved = shake.transform.position - new Vector3(0, 5, -8);
		Assert.True(moved.magnitude > 0 && moved.magnitude <= 0.05f * 1.5f);
		Host.Run(0.6f);
		Assert.Equal(new Vector3(0, 5, -8), shake.transform.position);
		Assert.Equal(1, flick.came_eff);
		Host.Run(0.5f);
		Assert.Equal(0, flick.came_eff);

		// A landing after three jumps spawns the second effect and sets came_eff to 4, which still
		// holds at 1.2 seconds. The single-jump value of 1 is gone by 1.1 seconds.
		Tap(chara);
		Tap(chara);
		Tap(chara);
		Land(chara);
		Assert.NotNull(GameObject.Find("c_eff_obj2(Clone)"));
		Host.Run(1.2f);
		Assert.Equal(4, flick.came_eff);
		Host.Run(1f);
		Assert.Equal(0, flick.came_eff);
	}

	[Fact]
	public void BumperBatAndFanPush()
	{
		Drag(0, 50);
		// Hitting reflec_side2 after the flick raises z velocity from 3 to 8.
		chara.SendMessage("OnCollisionEnter", new Collision(Make("reflec_side2").transform));
		Assert.Equal(new Vector3(0, 0, 8), body.velocity);

		body.velocity = new Vector3(0, 0, 0);
		// The bat trigger replaces velocity with (0, 5, -5), sets a spin of 200 on each axis and
		// plays the clip named bat.
		chara.SendMessage("OnTriggerEnter", Make("bat_bou1", typeof(BoxCollider)).GetComponent<Collider>());
		Assert.Equal(new Vector3(0, 5, -5), body.velocity);
		Assert.Equal(new Vector3(200, 200, -200), body.angularVelocity);
		Assert.Equal("bat", chara.GetComponent<AudioSource>().played[0].name);
		Land(chara);
		Assert.NotNull(GameObject.Find("c_eff_obj(Clone)"));

		Collider fan = Make("senpuki", typeof(BoxCollider)).GetComponent<Collider>();
		// Two stays in the fan trigger together give 5.6 of upward velocity.
		chara.SendMessage("OnTriggerStay", fan);
		chara.SendMessage("OnTriggerStay", fan);
		Assert.Equal(5.6f, body.velocity.y, 4);
	}
}
