/*
 * Walks the tutorial panels from tu01 to tu10 in order. It also checks the tutorial stage's own
 * flick, tap, camera, face and label scripts, plus the arrow and room_b helpers. The constructor
 * clears charahenkou on a fresh score and adds a shake camera for every test. Panels are built
 * from tu10 down to tu01, so each one receives the panel after it. Clicks move most panels on, but
 * tu04 and tu06 wait for a real flick or tap. Host.Run moves time past each switch before the next
 * assertion.
 */
using UnityEngine;
using Xunit;

/// <summary>The tutorial panels, the tutorial stage's own scripts and the helpers.</summary>
public class TutorialTests : SceneTest
{
	readonly score_total score;

	public TutorialTests()
	{
		score = Score(s => s.charahenkou = false);
		Make("ShakeCamera", typeof(ShakeCamera));
	}

	/// <summary>
	/// Runs 0.6 seconds after the click so the panel switch has finished before the caller asserts.
	/// </summary>
	static void Click(Component panel)
	{
		panel.gameObject.SendMessage("OnClick");
		Host.Run(0.6f);
	}

	[Fact]
	public void TutorialWalksFromTheFirstPanelToTheLast()
	{
		GameObject chara = Chara();
		GameObject room_b = Make("room_b");
		room_b.SetActive(false);
		ui_room_t[] tu = new ui_room_t[11];
		GameObject next = Make("room");
		next.SetActive(false);
		// Each panel takes the one built just before it as its next, and tu10 leads to room. The
		// last argument is true only for tu01.
		for (int i = 10; i >= 1; i--)
		{
			tu[i] = Panel("tu" + i.ToString("00"), next, room_b, i == 1);
			next = tu[i].gameObject;
		}
		Host.Frame();
		// The first frame sets rock_b, and it stays set until tu10 is clicked.
		Assert.True(score.rock_b);
		for (int i = 1; i <= 3; i++) Click(tu[i]);
		Assert.True(tu[4].gameObject.activeSelf && !tu[3].gameObject.activeSelf);
		// After the first three clicks, tuto_f is 1 and flicks can work.
		Assert.Equal(1, score.tuto_f);
		// Clicking tu04 does nothing; only a 40-unit flick moves on to tu05.
		Click(tu[4]);
		Assert.True(tu[4].gameObject.activeSelf);
		Drag(0, 40);
		Host.Run(0.3f);
		Assert.True(tu[5].gameObject.activeSelf && !tu[4].gameObject.activeSelf);

		Click(tu[5]);
		Assert.Equal(1, score.tuto_c);
		// tu06 also ignores clicks and waits for a tap on the character.
		Click(tu[6]);
		Assert.True(tu[6].gameObject.activeSelf);
		Tap(chara);
		Host.Run(0.3f);
		Assert.True(tu[7].gameObject.activeSelf && !tu[6].gameObject.activeSelf);

		Click(tu[7]);
		// room_b is visible from tu07 onward.
		Assert.True(room_b.activeSelf);
		Click(tu[8]);
		Click(tu[9]);
		Assert.True(score.rock_b && room_b.activeSelf);
		// Right after the tu10 click, rock_b is clear, all four tutorial flags are saved as 1 in
		// PlayerPrefs and one sound plays. After 0.6 seconds, the panel, room_b and both blz
		// objects are hidden, and room can be found.
		tu[10].gameObject.SendMessage("OnClick");
		Assert.False(score.rock_b);
		foreach (string key in new[] { "tuto_a", "tuto_f", "tuto_c", "tuto_s" }) Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Single(tu[10].GetComponent<AudioSource>().played);
		Host.Run(0.6f);
		Assert.False(tu[10].gameObject.activeSelf || room_b.activeSelf || tu[10].blz.activeSelf || tu[10].blz2.activeSelf);
		Assert.True(GameObject.Find("room") != null);
	}

	[Fact]
	public void TutorialStageFlicksWeakerInAShortWindowWithNoVoice()
	{
		score.tuto_f = score.tuto_s = 1;
		GameObject c = Make("c000(Clone)", typeof(Rigidbody), typeof(AudioSource), typeof(main_Flick_t));
		Rigidbody body = c.GetComponent<Rigidbody>();
		Host.Frame();
		// On the tutorial stage, a 0.3-second drag is already outside the window. A normal 50-unit
		// drag gives only 1 along z, against 3 on the main stage, with no voice and no sound_f
		// lock.
		Drag(0, 50, 0.3f);
		Assert.Equal(new Vector3(0, 0, 0), body.velocity);
		Drag(0, 50);
		Assert.Equal(new Vector3(0, 0, 1), body.velocity);
		Assert.False(score.sound_f);
		Assert.Empty(c.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void TutorialTapWaitsForTheTapStep()
	{
		GameObject c = Make("c000(Clone)", typeof(Rigidbody), typeof(main_Flick_t), typeof(main_crick_t));
		Host.Frame();
		// Taps do nothing while tuto_c is still 0.
		Tap(c);
		Assert.Equal(0, c.GetComponent<main_Flick_t>().click_count);
		score.tuto_c = 1;
		Tap(c);
		Assert.Equal(1, c.GetComponent<main_Flick_t>().click_count);
		Assert.Equal(10f, c.GetComponent<Rigidbody>().velocity.y);
	}

	[Fact]
	public void TutorialStageCharacterCamerasAndFacing()
	{
		// yomei_lv 4 shows yo00 and puts 6 on the tu00 label; later, yomei_lv 13 puts 15 on ne00.
		score.yomei_lv = 4;
		Make("Main Camera", typeof(Camera)).transform.position = new Vector3(-10, 0, 0);
		GameObject cam = Make("cam_top");
		cam.transform.position = new Vector3(0, 6, -10);
		chara_hyouji_t h = cam.AddComponent<chara_hyouji_t>();
		h.ch000 = Prefab("c000", typeof(Rigidbody), typeof(main_Flick_t));
		// chara_m is left null, names starting with ch0 get prefabs, and every other field gets a
		// child with a UILabel.
		Fields(h, n => n == "chara_m" ? null : n.StartsWith("ch0") ? Prefab(n) : Child(cam, n, typeof(UILabel)));
		foreach (GameObject g in new[] { h.yo00, h.yo01, h.yo02, h.tuto1 }) g.SetActive(false);
		cam.AddComponent<CameraFollow_t>();
		camera_fade_t fade = Make("zoom", typeof(camera_fade_t)).GetComponent<camera_fade_t>();
		fade.cam_long_pos = Make("long").transform;
		fade.cam_long_pos.position = new Vector3(10, 0, 0);
		fade.cam_long_pos2 = Make("long2").transform;
		fade.cam_long_pos2.position = new Vector3(0, 0, -10);
		fade.cam_short_pos = Make("short").transform;
		Host.Frame();
		Assert.True(h.yo00.activeSelf && h.tu00.GetComponent<UILabel>().text == "6");

		GameObject face = Child(h.chara_m, "face", typeof(Animator), typeof(face_mot_t), typeof(return_ng_t));
		face.GetComponent<face_mot_t>().oya = h.chara_m;
		// Moving at 50 along z for 0.5 seconds sets the face's f_abare flag, moves the zoom object
		// to positive x, where long lies, and brings cam_top forward past z -5.
		h.chara_m.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 50);
		Host.Run(0.5f);
		face.SendMessage("Update");
		Assert.True(face.GetComponent<Animator>().GetBool("f_abare"));
		Assert.True(fade.transform.position.x > 0);
		Assert.True(cam.transform.position.z > -5);

		h.chara_m.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		// After five still seconds the face has turned to 270 degrees. Then three clicks and a z
		// velocity of 10 move the zoom to negative z, where long2 lies.
		Host.Run(5);
		Assert.Equal(270f, face.transform.eulerAngles.y, 0);
		h.chara_m.GetComponent<main_Flick_t>().click_count = 3;
		h.chara_m.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Host.Run(1);
		Assert.True(fade.transform.position.z < 0);

		// A fresh scene checks the label at another level and the switch to SerectChara 15.
		Host.Reset();
		score_total s = Score(t => { t.yomei_lv = 13; t.charahenkou = false; });
		cam = Make("cam_top");
		h = cam.AddComponent<chara_hyouji_t>();
		Fields(h, n => n == "chara_m" ? null : Child(cam, n, typeof(UILabel)));
		Host.Frame();
		Assert.Equal("15", h.ne00.GetComponent<UILabel>().text);

		// With charahenkou set and SerectChara at 15, yo02 shows and yo01 hides.
		s.SerectChara = 15;
		s.charahenkou = true;
		Host.Frame();
		Assert.True(h.yo02.activeSelf && !h.yo01.activeSelf);
	}

	[Fact]
	public void ArrowAndRoomButtonHelpers()
	{
		yajirushi arrow = Make("arrow", typeof(yajirushi)).GetComponent<yajirushi>();
		arrow.yajiru = Make("yajiru");
		arrow.yajiru.SetActive(false);
		GameObject help = Make("help", typeof(tuto_b), typeof(tuto));
		help.GetComponent<tuto_b>().room_b = Make("room_b");
		help.GetComponent<tuto_b>().room_b.SetActive(false);
		// At 0.65 seconds the arrow is still hidden, while room_b and help are shown. The arrow
		// appears 0.1 seconds later, and clicking help hides room_b.
		Host.Run(0.65f);
		Assert.False(arrow.yajiru.activeSelf);
		Assert.True(help.GetComponent<tuto_b>().room_b.activeSelf && help.activeSelf);
		Host.Run(0.1f);
		Assert.True(arrow.yajiru.activeSelf);
		help.SendMessage("OnClick");
		Assert.False(help.GetComponent<tuto_b>().room_b.activeSelf);
	}
}
