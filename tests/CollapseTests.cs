/*
 * Covers s_bill_destroy buildings, which count hits from particular colliders and collapse once
 * enough hits have landed. A collapse plays the destroy animation and the collapse sound, places
 * debris, adds 100 points, and saves a flag and a timer start in PlayerPrefs. The keys end with
 * the model number of the building's name. SavedStart writes those keys as a relaunch would find
 * them for "s_model1". Each test builds a building, runs one Host.Frame so Start has run, and then
 * drives OnTriggerEnter through Hit.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Collapsing buildings with a saved repair timer.</summary>
public class CollapseTests : SceneTest
{
	/// <summary>
	/// The score_total made before any building; collapses add their points here.
	/// </summary>
	readonly score_total score;

	public CollapseTests() { score = Score(); }

	/// <summary>
	/// Position (2,3,4) matters: the debris check expects x and z kept with y moved to 0.7.
	/// </summary>
	static GameObject Building(string name)
	{
		GameObject b = Make(name, typeof(BoxCollider), typeof(Animation), typeof(AudioSource), typeof(s_bill_destroy));
		b.transform.position = new Vector3(2, 3, 4);
		s_bill_destroy d = b.GetComponent<s_bill_destroy>();
		d.s_dest_obj_eff = Prefab("s_dest");
		d.c_eff_obj_kaihuku = Prefab("kaihuku");
		d.scoreTextTemplate = Prefab("text100", typeof(ScoreTextScript100));
		// The timer prefab carries the TextMesh whose countdown text the tests read.
		d.timer = Prefab("timer", typeof(TextMesh), typeof(s_bill_timer), typeof(tes_timer));
		d.audioClip = new AudioClip { name = "hit" };
		d.audioClip2 = new AudioClip { name = "collapse" };
		return b;
	}

	/// <summary>
	/// Each hit is followed by `apart` seconds of host time, because hits that come too close
	/// together are not all counted.
	/// </summary>
	static void Hit(GameObject b, string by, int times, float apart = 0.12f)
	{
		// Reuses a collider object of that name if one exists, so repeated calls hit with the same
		// object.
		Collider c = (GameObject.Find(by) ?? Make(by, typeof(BoxCollider))).GetComponent<Collider>();
		for (int i = 0; i < times; i++) { b.SendMessage("OnTriggerEnter", c); Host.Run(apart); }
	}

	static void SavedStart(int secondsAgo)
	{
		PlayerPrefs.SetInt("bill_s1", 1);
		PlayerPrefs.SetInt("t_timer_on1", 1);
		// The start is stored as a DateTime tick count string, secondsAgo before now.
		PlayerPrefs.SetString("startDateTime1", (DateTime.Now - TimeSpan.FromSeconds(secondsAgo)).Ticks.ToString());
	}

	[Fact]
	public void EightHitsCollapseTheBuildingAndStartTheTimer()
	{
		GameObject b = Building("s_model1");
		Host.Frame();
		Assert.True(b.animation.IsPlaying("s01fw"));
		Hit(b, "c000(Clone)", 7);
		Assert.True(b.collider.enabled);
		Hit(b, "c000(Clone)", 1, 0.02f);
		Assert.True(b.animation.IsPlaying("s01destroy"));
		// Index 8 means eight clips were played on this source before the collapse sound.
		Assert.Equal("collapse", b.GetComponent<AudioSource>().played[8].name);
		Assert.Equal(new Vector3(2, 0.7f, 4), GameObject.Find("s_dest(Clone)").transform.position);
		Assert.Equal(100, PlayerPrefs.GetInt("score_point"));
		Assert.False(b.collider.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("bill_s1"));
		// The timer is not spawned at the moment of collapse; it appears within the next 1.05
		// seconds.
		Assert.Null(GameObject.Find("timer(Clone)"));
		Host.Run(1.05f);
		GameObject timer = GameObject.Find("timer(Clone)");
		Assert.Same(b.transform, timer.transform.parent);
		Assert.Equal(1, PlayerPrefs.GetInt("t_timer_on1"));
		// Either text is accepted because a clock second may pass during the run.
		Assert.Contains(timer.GetComponent<TextMesh>().text, new[] { "5:00", "4:59" });
		Assert.Equal(100, score.score_point);
	}

	[Fact]
	public void OldSavedStartRepairsTheBuildingAndRemovesTheTimer()
	{
		// 301 seconds is past the 5:00 countdown, so Start repairs the building and clears both
		// keys.
		SavedStart(301);
		GameObject b = Building("s_model1");
		Host.Frame();
		Assert.True(GameObject.Find("timer(Clone)") == null);
		Assert.True(b.collider.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("bill_s1"));
		Assert.Equal(0, PlayerPrefs.GetInt("t_timer_on1"));
		Assert.True(b.animation.IsPlaying("s01up"));
		Assert.NotNull(GameObject.Find("kaihuku(Clone)"));
	}

	[Fact]
	public void RelaunchStartsCollapsedAndResumesTheCountdown()
	{
		// 100 seconds ago leaves 300 − 100 = 200 seconds, shown as 3:20, or 3:19 if a second ticks
		// over.
		SavedStart(100);
		GameObject b = Building("s_model1");
		Host.Frame();
		Assert.True(b.animation.IsPlaying("s01destroy_l"));
		Assert.False(b.collider.enabled);
		GameObject timer = GameObject.Find("timer(Clone)");
		Assert.Contains(timer.GetComponent<TextMesh>().text, new[] { "3:20", "3:19" });
	}

	[Fact]
	public void DamageCountsOncePerWindowAndOnlyFromItsHitters()
	{
		GameObject b = Building("s_model1");
		Host.Frame();
		// "stone" is not a hitter, so ten hits do no damage.
		Hit(b, "stone", 10);
		// Fourteen hits 0.05 s apart still leave it standing, because close hits are not each
		// counted; one more hit 0.12 s later collapses it.
		Hit(b, "c000(Clone)", 14, 0.05f);
		Assert.True(b.collider.enabled);
		Hit(b, "c000(Clone)", 1);
		Assert.False(b.collider.enabled);

		// s_model2 falls on the fourth attack_col_s hit and s_model3 on the second attack_col_l
		// hit.
		GameObject small = Building("s_model2"), large = Building("s_model3");
		Host.Frame();
		Hit(small, "attack_col_s", 3);
		Hit(large, "attack_col_l", 1);
		Assert.True(small.collider.enabled && large.collider.enabled);
		Hit(small, "attack_col_s", 1);
		Hit(large, "attack_col_l", 1);
		Assert.False(small.collider.enabled || large.collider.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("bill_s2"));
		Assert.Equal(1, PlayerPrefs.GetInt("bill_s3"));
	}

	[Fact]
	public void OtherNamesSaveNothing()
	{
		// s_model7 plays no start animation and still collapses and scores, but writes neither key
		// for any number 1 to 6.
		GameObject b = Building("s_model7");
		Host.Frame();
		Assert.False(b.animation.isPlaying);
		Hit(b, "attack_col_l", 2);
		Assert.False(b.collider.enabled);
		Assert.Equal(100, score.score_point);
		for (int i = 1; i <= 6; i++) Assert.Equal(0, PlayerPrefs.GetInt("bill_s" + i) + PlayerPrefs.GetInt("t_timer_on" + i));
	}
}
