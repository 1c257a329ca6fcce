/*
 * Covers the stage scene scripts. Each test builds only the objects the scripts look up:
 * ShakeCamera, "cam_top" with chara_hyouji, and characters named "c000(Clone)" or taken from c0NN
 * prefabs. Input is driven through Rigidbody velocity, trigger messages, direct Update calls and
 * animation state, then checked after Host.Frame or Host.Run. Building placement, bill_destroy,
 * bats, bumpers, score texts and particles are each checked by themselves, with the same
 * frame-then-assert pattern.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Animation and facing, stage character and cameras, buildings, score texts, bats, bumpers, particles.</summary>
public class StageSceneTests : SceneTest
{
	/// <summary>"cam_top" with chara_hyouji, its label objects and sixteen character prefabs.</summary>
	static chara_hyouji CamTop()
	{
		// The start position (0,6,-10) fixes the offset that CameraFollow keeps.
		GameObject cam = Make("cam_top", typeof(Camera));
		cam.transform.position = new Vector3(0, 6, -10);
		chara_hyouji h = cam.AddComponent<chara_hyouji>();
		// ch000 carries a Rigidbody and main_Flick because the camera and zoom tests read the
		// spawned character's body.
		h.ch000 = Prefab("c000", typeof(Rigidbody), typeof(AudioSource), typeof(main_Flick));
		// Every other ch0NN field gets a prefab named c0NN, so the clones read "c005(Clone)" and
		// so on.
		Fields(h, n => n.StartsWith("ch0") ? Prefab(n.Replace("ch0", "c0")) : null);
		// The label objects start inactive, so the tests can see which one Start turns on.
		foreach (string n in new[] { "yo00", "yo01", "yo02", "tuto1" }) { GameObject g = Child(cam, n); g.SetActive(false); typeof(chara_hyouji).GetField(n).SetValue(h, g); }
		h.tu00 = Child(cam, "tu00", typeof(UILabel));
		h.ne00 = Child(cam, "ne00", typeof(UILabel));
		return h;
	}

	[Fact]
	public void AnimationFlagsFollowTheCharacterSpeed()
	{
		Score();
		Make("ShakeCamera", typeof(ShakeCamera));
		GameObject c = Chara();
		Animator body = Child(c, "body", typeof(Animator), typeof(chara_mot)).GetComponent<Animator>();
		Animator body1 = Child(c, "body1", typeof(Animator), typeof(chara_mot1)).GetComponent<Animator>();
		GameObject face = Child(c, "face", typeof(Animator), typeof(face_mot));
		face.GetComponent<face_mot>().oya = c;
		Host.Frame();
		// At speed 5 all three scripts set abare or f_abare, and the next frame clears chara_mot's
		// flag.
		c.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
		// A frame with a delta of 0.02 seconds, so the velocity is read before the Update calls.
		Host.Frame(0.02f);
		foreach (Animator a in new[] { body, body1, face.GetComponent<Animator>() }) a.gameObject.SendMessage("Update");
		Assert.True(body.GetBool("abare") && body1.GetBool("abare") && face.GetComponent<Animator>().GetBool("f_abare"));
		Host.Frame();
		Assert.False(body.GetBool("abare"));

		// At speed 2 chara_mot sets fw while chara_mot1 still sets abare and the face sets f_def.
		c.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 2);
		Host.Frame(0.02f);
		foreach (Animator a in new[] { body, body1, face.GetComponent<Animator>() }) a.gameObject.SendMessage("Update");
		Assert.True(body.GetBool("fw") && !body.GetBool("abare") && body1.GetBool("abare") && face.GetComponent<Animator>().GetBool("f_def"));
		Host.Frame();
		// rturn_f stops chara_mot from setting fw.
		c.GetComponent<main_Flick>().rturn_f = true;
		body.gameObject.SendMessage("Update");
		Assert.False(body.GetBool("fw"));
	}

	[Fact]
	public void SlowCharacterTurnsToTheCameraAboutY()
	{
		Score();
		Make("ShakeCamera", typeof(ShakeCamera));
		// The camera is at +x from the character at the origin, so facing it about y means 90
		// degrees.
		Make("Main Camera", typeof(Camera)).transform.position = new Vector3(10, 3, 0);
		GameObject c = Chara();
		Transform slow = Child(c, "body", typeof(return_ng)).transform;
		Transform fast = Child(c, "body2", typeof(return_ng2)).transform;
		Host.Frame();
		// return_ng2 turns faster than return_ng; after 5 s the slow one has reached y = 90 with
		// no tilt about x.
		Assert.True(fast.eulerAngles.y > slow.eulerAngles.y && slow.eulerAngles.y > 1);
		Host.Run(5);
		Assert.Equal(90f, slow.eulerAngles.y, 1);
		Assert.Equal(0f, slow.eulerAngles.x, 3);
	}

	[Fact]
	public void StageCharacterLabelAndSwap()
	{
		// Level 3 with selection 2 shows yo01 and ne00 "70".
		score_total s = Score(t => { t.yomei_lv = 3; t.SerectChara = 2; t.charahenkou = false; });
		Make("ShakeCamera", typeof(ShakeCamera));
		chara_hyouji h = CamTop();
		Host.Frame();
		Assert.Equal("c002(Clone)", h.chara_m.name);
		Assert.True(h.yo01.activeSelf);
		Assert.Equal("70", h.ne00.GetComponent<UILabel>().text);
		// tuto1 appears about 1.1 s in while tuto_f is 0.
		Host.Run(1.1f);
		Assert.True(h.tuto1.activeSelf);

		GameObject old = h.chara_m;
		s.SerectChara = 5;
		// The swap destroys the old clone, spawns c005, updates ne00 to "50" and saves the
		// selection.
		s.charahenkou = true;
		Host.Frame();
		Assert.True(old == null);
		Assert.Equal("c005(Clone)", h.chara_m.name);
		Assert.Equal("50", h.ne00.GetComponent<UILabel>().text);
		Assert.Equal(5, PlayerPrefs.GetInt("SerectChara"));

		s.SerectChara = 0;
		s.charahenkou = true;
		Host.Frame();
		Assert.Equal("c000(Clone)", h.chara_m.name);
		Assert.Equal(0, PlayerPrefs.GetInt("SerectChara"));
	}

	[Fact]
	public void LastLevelsShowTheirOwnLifeLabels()
	{
		// Level 14 shows yo00 with tu00 "45"; tuto_f 1 keeps tuto1 hidden.
		score_total s = Score(t => { t.yomei_lv = 14; t.tuto_f = 1; t.charahenkou = false; });
		Make("ShakeCamera", typeof(ShakeCamera));
		chara_hyouji h = CamTop();
		Host.Frame();
		Assert.True(h.yo00.activeSelf && !h.yo01.activeSelf);
		Assert.Equal("45", h.tu00.GetComponent<UILabel>().text);
		Host.Run(1.1f);
		Assert.False(h.tuto1.activeSelf);
		// The scene is rebuilt from scratch to start at level 15, which shows only yo02.
		Host.Reset();
		s = Score(t => { t.yomei_lv = 15; t.charahenkou = false; });
		Make("ShakeCamera", typeof(ShakeCamera));
		h = CamTop();
		Host.Frame();
		Assert.True(h.yo02.activeSelf && !h.yo00.activeSelf && !h.yo01.activeSelf);
	}

	[Fact]
	public void CamerasFollowAndZoomByTheCharacter()
	{
		score_total s = Score(t => t.charahenkou = false);
		Make("ShakeCamera", typeof(ShakeCamera));
		chara_hyouji h = CamTop();
		h.gameObject.AddComponent<CameraFollow>();
		GameObject zoom = Make("zoom", typeof(camera_fade));
		camera_fade fade = zoom.GetComponent<camera_fade>();
		fade.cam_long_pos = Make("long").transform;
		fade.cam_long_pos.position = new Vector3(10, 0, 0);
		fade.cam_long_pos2 = Make("long2").transform;
		fade.cam_long_pos2.position = new Vector3(0, 10, 0);
		fade.cam_short_pos = Make("short").transform;
		fade.cam_short_pos.position = new Vector3(0, 0, 10);
		Host.Frame();
		// With the character at (0,0,10), the follow camera ends at (0,6,0), the same (0,6,-10)
		// offset as at the start.
		h.chara_m.transform.position = new Vector3(0, 0, 10);
		Host.Run(3);
		Assert.Equal(new Vector3(0, 6, 0), h.transform.position);
		// A slow character pulls zoom toward cam_short_pos on z.
		Assert.True(zoom.transform.position.z > 9 && zoom.transform.position.x == 0);

		Rigidbody body = h.chara_m.GetComponent<Rigidbody>();
		// At speed 50 zoom moves toward cam_long_pos on x, and at speed 200 toward cam_long_pos2
		// on y.
		foreach (float speed in new[] { 50f, 200f })
		{
			zoom.transform.position = new Vector3(0, 0, 0);
			body.velocity = new Vector3(0, 0, speed);
			Host.Run(0.5f);
			Vector3 p = zoom.transform.position;
			Assert.True(speed < 150 ? p.x > 1 && p.y == 0 : p.y > 1 && p.x < 0.1f);
		}

		// After a character swap, zoom tracks the new clone's body.
		s.charahenkou = true;
		Host.Frame();
		zoom.transform.position = new Vector3(0, 0, 0);
		h.chara_m.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 50);
		Host.Run(0.5f);
		Assert.True(zoom.transform.position.x > 1 && zoom.transform.position.y == 0);
	}

	[Fact]
	public void FanAndCameraSwitches()
	{
		GameObject cam = Make("camera_m");
		senpuki fan = Make("senpuki", typeof(senpuki)).GetComponent<senpuki>();
		fan.camera_m = cam;
		fan.cam_long_pos2 = Make("long2").transform;
		fan.cam_long_pos2.position = new Vector3(0, 10, 0);
		Host.Frame();
		// One OnTriggerStay moves the camera a sixtieth of the way to long2: 10 / 60 in y.
		fan.gameObject.SendMessage("OnTriggerStay", cam.AddComponent<BoxCollider>());
		Assert.Equal(10f / 60, cam.transform.position.y, 4);

		GameObject next = Make("next");
		next.SetActive(false);
		GameObject first = Make("first", typeof(Animation), typeof(NextCamera));
		first.GetComponent<NextCamera>().nextCamera = next;
		first.animation.Play("cam");
		GameObject second = Make("second", typeof(Animation), typeof(NextCamera2));
		second.GetComponent<NextCamera2>().nextCamera = Prefab("third");
		second.animation.Play("cam");
		// While the animations play, nothing switches.
		Frames(3);
		Assert.True(first.activeSelf && !next.activeSelf && GameObject.Find("third(Clone)") == null);
		// Once stopped, NextCamera swaps first for next, and NextCamera2 destroys its own object
		// and spawns third.
		first.animation.Stop();
		second.animation.Stop();
		Host.Frame();
		Assert.True(!first.activeSelf && next.activeSelf);
		Assert.True(second == null && GameObject.Find("third(Clone)") != null);
	}

	[Fact]
	public void BuildingsArePlacedFromTheirPlaceholders()
	{
		billding town = Make("town", typeof(billding)).GetComponent<billding>();
		// Every GameObject field of billding gets a prefab of its own name.
		Fields(town, n => Prefab(n));
		// A child named a_model1 is replaced by an a_model clone with the same position and
		// rotation, and reflec3 yields a reflec clone; x_model1 gets no clone.
		Transform a = Child(town.gameObject, "a_model1").transform;
		a.position = new Vector3(1, 0, 2);
		a.eulerAngles = new Vector3(0, 30, 0);
		Child(town.gameObject, "x_model1").transform.position = new Vector3(5, 0, 5);
		Child(town.gameObject, "reflec3");
		Host.Frame();
		GameObject clone = GameObject.Find("a_model(Clone)");
		Assert.Equal(new Vector3(1, 0, 2), clone.transform.position);
		Assert.Equal(30f, clone.transform.eulerAngles.y, 3);
		Assert.NotNull(GameObject.Find("reflec(Clone)"));
		Assert.Null(GameObject.Find("x_model(Clone)"));
	}

	static GameObject Building(string name)
	{
		GameObject b = Make(name, typeof(AudioSource), typeof(BoxCollider), typeof(Renderer), typeof(Animation), typeof(bill_destroy));
		bill_destroy d = b.GetComponent<bill_destroy>();
		d.c_eff_obj_ss = Prefab("ss");
		d.c_eff_obj_sss = Prefab("sss");
		d.c_eff_obj_kaihuku = Prefab("kaihuku");
		d.scoreTextTemplate = Prefab("text", typeof(ScoreTextScript));
		d.audioClip = new AudioClip { name = "break" };
		b.transform.position = new Vector3(3, 0, 4);
		return b;
	}

	[Fact]
	public void HitBuildingScoresHidesAndIsRepaired()
	{
		score_total s = Score();
		GameObject b = Building("m_model(Clone)");
		Collider chara = Make("c000(Clone)", typeof(CapsuleCollider)).GetComponent<Collider>();
		Host.Frame();
		// An m_model hit adds 2 points and saves them, spawns one of ss or sss, plays the break
		// clip, hides the building and puts the score text at its position.
		b.SendMessage("OnTriggerEnter", chara);
		Assert.Equal(2, s.score_point);
		Assert.Equal(2, PlayerPrefs.GetInt("score_point"));
		Assert.True(GameObject.Find("ss(Clone)") != null || GameObject.Find("sss(Clone)") != null);
		Assert.Equal("break", b.GetComponent<AudioSource>().played[0].name);
		Assert.False(b.renderer.enabled || b.collider.enabled);
		Assert.Equal(new Vector3(3, 0, 4), GameObject.Find("text(Clone)").transform.position);
		// Repair comes between 29.5 and 30.5 seconds, showing the building again with kaihuku and
		// the b_repa animation.
		Host.Run(29.5f);
		Assert.False(b.renderer.enabled);
		Host.Run(1);
		Assert.True(b.renderer.enabled && b.collider.enabled);
		Assert.NotNull(GameObject.Find("kaihuku(Clone)"));
		Assert.True(b.animation.IsPlaying("b_repa"));
	}

	[Fact]
	public void BuildingPointsGoByNamePrefix()
	{
		score_total s = Score();
		GameObject[] all = { Building("a_model(Clone)"), Building("t_model(Clone)"), Building("v_model(Clone)"), Building("x2_model(Clone)") };
		Collider chara = Make("c000(Clone)", typeof(CapsuleCollider)).GetComponent<Collider>();
		Host.Frame();
		// Running totals after each hit: a adds 1, t adds 2, v adds 3 and x2 adds 4.
		int[] expected = { 1, 3, 6, 10 };
		for (int i = 0; i < all.Length; i++) { all[i].SendMessage("OnTriggerEnter", chara); Assert.Equal(expected[i], s.score_point); }
		// A second hit on the hidden a_model adds nothing.
		all[0].SendMessage("OnTriggerEnter", chara);
		Assert.Equal(10, s.score_point);
		// After 31 s only a_model and t_model are repairing.
		Host.Run(31);
		Assert.True(all[0].animation.IsPlaying("b_repa") && all[1].animation.IsPlaying("b_repa"));
		Assert.False(all[2].animation.IsPlaying("b_repa") || all[3].animation.IsPlaying("b_repa"));
	}

	[Fact]
	public void ScoreTextsRiseAndGo()
	{
		Score();
		GameObject small = Make("text", typeof(ScoreTextScript));
		GameObject big = Make("text100", typeof(ScoreTextScript100));
		Frames(2);
		Assert.True(small.transform.position.y > 0 && big.transform.position.y > 0);
		// The small text goes between 1.95 and 2.05 s; the 100 text lasts until between 2.05 and
		// 3.05 s.
		Host.Run(1.95f);
		Assert.False(small == null);
		Host.Run(0.1f);
		Assert.True(small == null);
		Assert.False(big == null);
		Host.Run(1);
		Assert.True(big == null);
	}

	static GameObject Bat<T>() where T : Component
	{
		GameObject bat = Make("bat", typeof(Animator));
		GameObject oya = Make("oya", typeof(Animation));
		GameObject text = Make("bat_txt", typeof(Renderer), typeof(TextMesh));
		Component m = Add(bat, typeof(T));
		// Only fields the bat script declares are set; oya and bat_txt get the shared objects made
		// above.
		foreach (var f in new[] { "oya", "circle1", "bat_col", "bat_col2", "camera_m", "bat_txt" })
		{
			FieldInfo field = typeof(T).GetField(f);
			if (field == null) continue;
			GameObject g = f == "oya" ? oya : f == "bat_txt" ? text : Make(f, typeof(Animator), typeof(BoxCollider), typeof(CapsuleCollider));
			field.SetValue(m, g);
		}
		typeof(T).GetField("cam_long_pos2").SetValue(m, Make("long2").transform);
		// bat_col starts disabled so that a swing can be seen turning it on.
		GameObject.Find("bat_col").GetComponent<BoxCollider>().enabled = false;
		return bat;
	}

	[Fact]
	public void BatCountsDownSwingsAndGoesAgainWhileSomethingStays()
	{
		GameObject bat = Bat<bat_mot>();
		Collider chara = Make("c000(Clone)", typeof(CapsuleCollider)).GetComponent<Collider>();
		Host.Frame();
		GameObject text = GameObject.Find("bat_txt");
		Assert.False(text.renderer.enabled);
		// An entering character shows the countdown text "5" two frames later.
		bat.SendMessage("OnTriggerEnter", chara);
		Frames(2);
		Assert.True(text.renderer.enabled);
		Assert.Equal("5", text.GetComponent<TextMesh>().text);
		// After 5 s oya plays mot1, bat_col turns on, bat_col2 turns off and the text hides; 2 s
		// later the colliders swap back.
		Host.Run(5);
		Assert.True(GameObject.Find("oya").animation.IsPlaying("mot1"));
		Assert.True(GameObject.Find("bat_col").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("bat_col2").GetComponent<CapsuleCollider>().enabled);
		Assert.False(text.renderer.enabled);
		Host.Run(2);
		Assert.False(GameObject.Find("bat_col").GetComponent<BoxCollider>().enabled);
		Assert.True(GameObject.Find("bat_col2").GetComponent<CapsuleCollider>().enabled);
		Frames(3);
		Assert.False(text.renderer.enabled);
		// A character still inside restarts the countdown through OnTriggerStay.
		bat.SendMessage("OnTriggerStay", chara);
		Frames(2);
		Assert.True(text.renderer.enabled);
		Host.Run(2);
		// A fresh enter 2 s into that countdown does not restart it: at 8 s the swing from the
		// stay has already ended.
		bat.SendMessage("OnTriggerEnter", chara);
		Host.Run(6);
		Assert.False(GameObject.Find("bat_col").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void ShortBatSwingsAtOnceWithNoText()
	{
		GameObject bat = Bat<bat_mot_short>();
		Host.Frame();
		// The short bat swings on the frame after the enter and is done within 2 s.
		bat.SendMessage("OnTriggerEnter", bat.AddComponent<BoxCollider>());
		Host.Frame();
		Assert.True(GameObject.Find("bat_col").GetComponent<BoxCollider>().enabled);
		Host.Run(2);
		Assert.False(GameObject.Find("bat_col").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void BumpersSoundForAnythingButAttacks()
	{
		GameObject bumper = Make("reflec", typeof(Animator), typeof(AudioSource), typeof(reflec));
		GameObject side = Make("reflec_side", typeof(AudioSource), typeof(reflec_side));
		Host.Frame();
		// Attack colliders are ignored, so only the character's entry sounds each bumper once.
		foreach (string hitter in new[] { "attack_col_s", "attack_col_l", "c000(Clone)" })
		{
			Collider other = Make(hitter, typeof(BoxCollider)).GetComponent<Collider>();
			bumper.SendMessage("OnTriggerEnter", other);
			side.SendMessage("OnTriggerEnter", other);
		}
		Assert.Single(bumper.GetComponent<AudioSource>().played);
		Assert.Single(side.GetComponent<AudioSource>().played);
		Assert.True(bumper.GetComponent<Animator>().GetBool("ref_in"));
		// ref_in is set on entry and cleared on the next frame.
		Host.Frame();
		Assert.False(bumper.GetComponent<Animator>().GetBool("ref_in"));
	}

	[Fact]
	public void StoppedParticlesAreRemoved()
	{
		GameObject p = Make("effect", typeof(ParticleSystem), typeof(Particle_destroy));
		Frames(2);
		Assert.False(p == null);
		// The object stays while its particles run and is removed the frame after they stop.
		p.GetComponent<ParticleSystem>().Stop();
		Host.Frame();
		Assert.True(p == null);
	}
}
