/*
 * Covers the room, where ui_col on "syouhi_b2" spends score_point into the current level's nlv
 * gauge while it is pressed. When the gauge reaches zero the level goes up. The level-up saves the
 * new level, sets the score flags, chooses a character and sometimes a stage, plays shaine and
 * spawns nobita. Other tests cover the gauge label and slider, chara_hyouji_room, animation
 * scripts that read col.mot_f and col.lvup, and the popups that lock the room through rock_b.
 */
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>The room, where points are spent to level up.</summary>
public class RoomTests : SceneTest
{
	readonly score_total score;
	readonly ui_col col;

	/// <summary>
	/// The score object must exist before ui_col starts; the frame at the end runs Start on both.
	/// </summary>
	public RoomTests()
	{
		// charahenkou starts false so a level-up setting it to true can be seen.
		score = Score(s => { s.charahenkou = false; s.shaine = new AudioClip { name = "shaine" }; });
		GameObject b = Make("syouhi_b2", typeof(AudioSource), typeof(ui_col));
		col = b.GetComponent<ui_col>();
		col.nobita = Prefab("nobita");
		col.crear_w = Prefab("crear_w");
		col.aud = Make("aud");
		Host.Frame();
	}

	/// <summary>NGUI's press and release around a hold of that much wall-clock time.</summary>
	void Hold(double seconds)
	{
		// The loop runs frames against a Stopwatch and Thread.Sleep, so spending is measured in
		// real elapsed time rather than host time.
		col.gameObject.SendMessage("OnPress", true);
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.Elapsed.TotalSeconds < seconds) { Thread.Sleep(10); Host.Frame(); }
		col.gameObject.SendMessage("OnPress", false);
		Host.Frame();
	}

	[Fact]
	public void HoldingSpendsPointsIntoTheGaugeUntilTheyAreGone()
	{
		// All 100 points are spent in 0.3 s: nlv0 drops from the default 1000 to 900 and is saved;
		// mot_f returns to 0 on release.
		score.score_point = 100;
		Hold(0.3);
		Assert.Equal(0, score.score_point);
		Assert.Equal(900, score.nlv0);
		Assert.Equal(900, PlayerPrefs.GetInt("nlv0"));
		Assert.Equal(0, col.mot_f);

		// Pressed with plenty of points, mot_f is 1 and both values fall.
		score.score_point = 5000;
		col.gameObject.SendMessage("OnPress", true);
		Thread.Sleep(100);
		Host.Frame();
		Assert.Equal(1, col.mot_f);
		Assert.True(score.score_point < 5000 && score.nlv0 < 900);
	}

	[Fact]
	public void AFrameDrainingPastPointsAndGaugeSpendsOnlyThePoints()
	{
		// One frame after 100 ms drains more than 20, so only the 20 points are spent: the gauge
		// goes from 30 to 10 and no level-up happens.
		score.score_point = 20;
		score.nlv0 = 30;
		col.gameObject.SendMessage("OnPress", true);
		Thread.Sleep(100);
		Host.Frame();
		Assert.Equal(0, score.yomei_lv);
		Assert.Equal(0, PlayerPrefs.GetInt("score_point"));
		Assert.Equal(10, score.nlv0);
		Assert.Equal(10, PlayerPrefs.GetInt("nlv0"));
	}

	[Fact]
	public void EmptyingTheGaugeLevelsUp()
	{
		// Only the 100 the gauge needs is spent, leaving 400. Reaching zero raises the level to 1,
		// chooses character 1 and stage 1, plays shaine, spawns nobita and sets mot_f to 2.
		score.score_point = 500;
		score.nlv0 = 100;
		Hold(0.3);
		Assert.Equal(400, score.score_point);
		Assert.Equal(400, PlayerPrefs.GetInt("score_point"));
		Assert.Equal(1, score.yomei_lv);
		Assert.Equal(1, PlayerPrefs.GetInt("yomei_lv"));
		Assert.True(score.charahenkou && score.rock_b && col.lvup);
		Assert.Equal(1, score.SerectChara);
		Assert.Equal(1, PlayerPrefs.GetInt("SerectStage"));
		Assert.Equal("shaine", score.GetComponent<AudioSource>().played[0].name);
		Assert.NotNull(GameObject.Find("nobita(Clone)"));
		Assert.Equal(2, col.mot_f);
	}

	[Fact]
	public void StagesOpenOnlyAfterEveryThirdLevelAndTheLastLevelsClear()
	{
		// The SerectStage saved when levelling up from each level: 0 gives 1, 3 gives 2, and
		// levels 1, 2 and 4 leave the 0 set before the hold.
		int[] stages = { 1, 0, 0, 2, 0 };
		for (int lv = 0; lv < stages.Length; lv++)
		{
			PlayerPrefs.SetInt("SerectStage", 0);
			score.yomei_lv = lv;
			score.score_point = 300;
			// Sets the gauge of the current level, nlv plus the level number, to 100 so that 300
			// points cover it.
			typeof(score_total).GetField("nlv" + lv).SetValue(score, 100);
			col.lvup = false;
			Hold(0.2);
			Assert.Equal(lv + 1, score.yomei_lv);
			Assert.Equal(stages[lv], PlayerPrefs.GetInt("SerectStage"));
		}
		// Levelling from 13 to 14 chooses character 14, spawns crear_w and hides aud.
		score.yomei_lv = 13;
		score.score_point = 300;
		score.nlv13 = 100;
		col.lvup = false;
		Hold(0.2);
		Assert.Equal(14, score.SerectChara);
		Assert.NotNull(GameObject.Find("crear_w(Clone)"));
		Assert.False(col.aud.activeSelf);
	}

	[Fact]
	public void LastLevelSpendsWithoutLevellingUp()
	{
		// At level 15 points are still spent, but no level-up follows.
		score.yomei_lv = 15;
		score.score_point = 100;
		Hold(0.3);
		Assert.Equal(0, score.score_point);
		Assert.Equal(15, score.yomei_lv);
		Assert.False(col.lvup);
		Assert.Equal(0, col.mot_f);
	}

	[Fact]
	public void GaugeLabelAndSlider()
	{
		UILabel label = Make("nextlv", typeof(UILabel), typeof(nextlv)).GetComponent<UILabel>();
		UISlider bar = Make("slider", typeof(UISlider), typeof(slider)).GetComponent<UISlider>();
		score.nlv0 = 250;
		Host.Frame();
		Assert.Equal("250", label.text);
		// 0.75 matches 250 left of the default 1000 for nlv0.
		Assert.Equal(0.75f, bar.sliderValue, 4);
		score.yomei_lv = 15;
		Host.Frame();
		// At level 15 the label shows nlv15's default 50000 and the slider is full.
		Assert.Equal("50000", label.text);
		Assert.Equal(1f, bar.sliderValue);
	}

	chara_hyouji_room Room()
	{
		GameObject g = Make("room");
		chara_hyouji_room r = g.AddComponent<chara_hyouji_room>();
		// chara_m and crear_i stay null for the script; ch0 and crear fields get prefabs, and
		// every other field gets a child of the room.
		Fields(r, n => n == "chara_m" || n == "crear_i" ? null : n.StartsWith("ch0") || n.StartsWith("crear") ? Prefab(n) : Child(g, n));
		foreach (GameObject yo in new[] { r.yo00, r.yo01, r.yo02 }) yo.SetActive(false);
		r.tu00.AddComponent<UILabel>();
		r.ne00.AddComponent<UILabel>();
		return r;
	}

	[Fact]
	public void RoomCharacterShowsTheStageOfItsLevel()
	{
		// Level 14 shows st2 with its light, nxlv_0 and yo00 with tu00 "45"; the default selection
		// 0 gives ch000.
		score.yomei_lv = 14;
		chara_hyouji_room r = Room();
		Host.Frame();
		Assert.True(r.st2.activeSelf && r.st2_hikari.activeSelf && !r.st1.activeSelf && r.nxlv_0.activeSelf && !r.nxlv_1.activeSelf);
		Assert.True(r.yo00.activeSelf);
		Assert.Equal("45", r.tu00.GetComponent<UILabel>().text);
		Assert.Equal("ch000(Clone)", r.chara_m.name);

		score.SerectChara = 6;
		// Setting charahenkou swaps the clone, updates ne00 and saves the selection.
		score.charahenkou = true;
		Host.Frame();
		Assert.Equal("ch006(Clone)", r.chara_m.name);
		Assert.Equal("40", r.ne00.GetComponent<UILabel>().text);
		Assert.Equal(6, PlayerPrefs.GetInt("SerectChara"));

		score.SerectChara = 0;
		score.charahenkou = true;
		Host.Frame();
		Assert.Equal("ch000(Clone)", r.chara_m.name);
		Assert.Equal(0, PlayerPrefs.GetInt("SerectChara"));
	}

	[Fact]
	public void RoomCharacterClearsAtTheLastLevels()
	{
		// Level 15 shows nxlv_1 and yo02.
		score.yomei_lv = 15;
		chara_hyouji_room r = Room();
		Host.Frame();
		Assert.True(r.nxlv_1.activeSelf && !r.nxlv_0.activeSelf && r.yo02.activeSelf);
		foreach (int n in new[] { 14, 15 })
		{
			score.SerectChara = n;
			score.charahenkou = true;
			// For selections 14 and 15 the clone appears only between 0.9 and 1.1 seconds later,
			// with crear or crear2 beside it.
			Host.Run(0.9f);
			Assert.Null(GameObject.Find("ch0" + n + "(Clone)"));
			Host.Run(0.2f);
			Assert.NotNull(GameObject.Find("ch0" + n + "(Clone)"));
			Assert.NotNull(GameObject.Find(n == 14 ? "crear(Clone)" : "crear2(Clone)"));
			Assert.Equal(n, PlayerPrefs.GetInt("SerectChara"));
		}
		Assert.True(r.yo02.activeSelf && !r.yo00.activeSelf);
	}

	[Fact]
	public void RoomAnimationsFollowTheSpendingState()
	{
		System.Type[] scripts = { typeof(chara_mot2), typeof(chara_mot3), typeof(chara_mot4), typeof(face_mot2), typeof(roomcol) };
		Animator[] anims = new Animator[scripts.Length];
		for (int i = 0; i < scripts.Length; i++)
		{
			anims[i] = Make(scripts[i].Name, typeof(Animator), scripts[i]).GetComponent<Animator>();
			// Only some of these scripts have a c_eff_obj_kaihuku field; each one that does gets
			// its own prefab.
			System.Reflection.FieldInfo f = scripts[i].GetField("c_eff_obj_kaihuku");
			if (f != null) f.SetValue(anims[i].gameObject.GetComponent(scripts[i]), Prefab("kaihuku" + i));
		}
		Host.Frame();
		string[] body = { "abare", "fw", "glad" };
		string[] face = { "f_abare", "f_def", "f_glad" };
		foreach (int mot in new[] { 1, 0, 2 })
		{
			col.mot_f = mot;
			// Update is sent directly so the flags can be read before the next frame clears them.
			foreach (Animator a in anims) a.gameObject.SendMessage("Update");
			// mot_f 1 maps to abare, 0 to fw and f_def, and 2 to glad.
			int k = mot == 1 ? 0 : mot == 0 ? 1 : 2;
			Assert.True(anims[0].GetBool(body[k]) && anims[1].GetBool(body[k]) && anims[3].GetBool(face[k]));
			// chara_mot4 is the exception: it does not set glad.
			Assert.Equal(mot == 2 ? false : true, anims[2].GetBool(body[k]));
			// Only while spending does chara_mot2 run at speed 2 and roomcol at speed 10.
			Assert.Equal(mot == 1 ? 2f : 1f, anims[0].speed);
			Assert.Equal(mot == 1 ? 10f : 1f, anims[4].speed);
			Host.Frame();
			Assert.False(anims[0].GetBool(body[k]) || anims[3].GetBool(face[k]));
		}
		// lvup spawns kaihuku0; once it is destroyed, later frames do not spawn it again.
		col.lvup = true;
		Frames(3);
		Assert.NotNull(GameObject.Find("kaihuku0(Clone)"));
		Object.Destroy(GameObject.Find("kaihuku0(Clone)"));
		Frames(2);
		Assert.Null(GameObject.Find("kaihuku0(Clone)"));
	}

	ui_room Popup(string name)
	{
		ui_room p = Make(name, typeof(Animator), typeof(AudioSource), typeof(ui_room)).GetComponent<ui_room>();
		p.next_sp = Prefab("next_sp");
		p.audioClip3 = new AudioClip { name = "3" };
		p.audioClip4 = new AudioClip { name = "4" };
		p.audioClip5 = new AudioClip { name = "5" };
		return p;
	}

	[Fact]
	public void LevelUpPopupChainsToTheNextOne()
	{
		// At level 4 the popup locks the room and plays audioClip4 at start.
		score.yomei_lv = 4;
		ui_room nobita = Popup("nobita(Clone)");
		Host.Frame();
		Assert.True(score.rock_b);
		Assert.Equal("4", nobita.GetComponent<AudioSource>().played[0].name);
		nobita.gameObject.SendMessage("OnClick");
		// The popup is destroyed between 0.4 and 0.6 seconds after the click; then the room
		// unlocks, next_sp appears and shaine plays.
		Host.Run(0.4f);
		Assert.False(nobita == null);
		Host.Run(0.2f);
		Assert.True(nobita == null);
		Assert.False(score.rock_b);
		Assert.NotNull(GameObject.Find("next_sp(Clone)"));
		Assert.Equal("shaine", score.GetComponent<AudioSource>().played[0].name);
	}

	[Fact]
	public void OtherPopupsCloseOrLeadToTheEnding()
	{
		// At level 5 these popups clear lvup and mot_f on click, close within 0.6 s and do not
		// spawn next_sp.
		score.yomei_lv = 5;
		col.lvup = true;
		col.mot_f = 2;
		ui_room[] closing = { Popup("isyou(Clone)"), Popup("chikei(Clone)"), Popup("tapjoy(Clone)") };
		Host.Frame();
		foreach (ui_room p in closing) p.gameObject.SendMessage("OnClick");
		Assert.False(col.lvup);
		Assert.Equal(0, col.mot_f);
		Host.Run(0.6f);
		Assert.True(closing[0] == null && closing[1] == null && closing[2] == null);
		Assert.Null(GameObject.Find("next_sp(Clone)"));

		// At level 7, isyou does lead to next_sp.
		score.yomei_lv = 7;
		ui_room isyou = Popup("isyou(Clone)");
		Host.Frame();
		isyou.gameObject.SendMessage("OnClick");
		Host.Run(0.6f);
		Assert.NotNull(GameObject.Find("next_sp(Clone)"));

		foreach (string end in new[] { "genkai", "genkai2" })
		{
			// Loading a level removes syouhi_b2, so it is made again before the second popup.
			if (GameObject.Find("syouhi_b2") == null) Make("syouhi_b2", typeof(AudioSource), typeof(ui_col));
			ui_room p = Popup(end + "(Clone)");
			Host.Frame();
			p.gameObject.SendMessage("OnClick");
			Host.Run(0.9f);
			// genkai loads end1 and genkai2 loads end2.
			Assert.Equal(end == "genkai" ? "end1" : "end2", Application.loadedLevelName);
			Host.Run(0.5f);
		}
	}

	[Fact]
	public void TapjoyPopupLocksUntilClicked()
	{
		// While the tapjoy popup is open, tuto_f is 0 and the room is locked; the click restores
		// both.
		score.tuto_f = 1;
		GameObject pop = Make("tapjoy(Clone)", typeof(Animator), typeof(AudioSource), typeof(ui_pop));
		Host.Frame();
		Assert.True(score.rock_b);
		Assert.Equal(0, score.tuto_f);
		pop.SendMessage("OnClick");
		Host.Run(0.6f);
		Assert.True(pop == null);
		Assert.False(score.rock_b);
		Assert.Equal(1, score.tuto_f);
	}

	[Fact]
	public void PointLabelWritesTheNumber()
	{
		tap_label t = Make("points", typeof(UILabel), typeof(tap_label)).GetComponent<tap_label>();
		t.tap_text(42);
		Assert.Equal("42", t.GetComponent<UILabel>().text);
	}
}
