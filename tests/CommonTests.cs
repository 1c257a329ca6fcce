/*
 * Covers score_total's saved data and scene changes. On first launch it writes the defaults and
 * sets st_start; later launches read the saved values back. A second copy removes itself.
 * LoadLevel raises GUI alpha to full, loads the scene while keeping the score object and dropping
 * the others, then fades back out.
 */
using UnityEngine;
using Xunit;

public class SaveDataAndSceneChangeTests : SceneTest
{
	[Fact]
	public void FreshLaunchSavesDefaultsLaterLaunchLoadsThem()
	{
		score_total s = Score();
		Assert.Equal(1, PlayerPrefs.GetInt("st_start"));
		Assert.Equal(1000, PlayerPrefs.GetInt("nlv0"));
		Assert.Equal(50000, PlayerPrefs.GetInt("nlv15"));
		Assert.Equal(13000, PlayerPrefs.GetInt("nlv13"));

		PlayerPrefs.SetInt("score_point", 1234);
		PlayerPrefs.SetInt("yomei_lv", 3);
		PlayerPrefs.SetInt("SerectStage", 2);
		PlayerPrefs.SetInt("nlv3", 77);
		// PlayerPrefs survive Host.Reset, so the next Score() acts as a later launch.
		Host.Reset();
		s = Score();
		Assert.Equal(1234, s.score_point);
		Assert.Equal(3, s.yomei_lv);
		Assert.Equal(2, s.SerectStage);
		Assert.Equal(77, s.nlv3);
		// nlv0 was not overwritten, so the saved default of 1000 comes back.
		Assert.Equal(1000, s.nlv0);
	}

	[Fact]
	public void SecondCopyDestroysItselfAndLoadLevelFadesThroughTheNextScene()
	{
		score_total first = Score();
		GameObject other = new GameObject("stage object");
		score_total second = Score();
		Host.Frame();
		Assert.True(second == null);
		Assert.Same(first, SingletonMonoBehaviour<score_total>.Instance);

		first.LoadLevel("room", 0.3f);
		float highest = 0;
		// Keeps the highest alpha seen, since the fade rises and then falls over these frames.
		for (int i = 0; i < 20; i++) { Host.Frame(); highest = System.Math.Max(highest, GUI.color.a); }
		Assert.Equal("room", Application.loadedLevelName);
		Assert.Equal(1f, highest, 2);
		Assert.True(other == null);
		Assert.False(first == null);
		Host.Run(0.5f);
		Assert.True(GUI.color.a < 0.1f);
		// After the fade has ended, a color set by hand is left alone on the next frame.
		GUI.color = Color.white;
		Host.Frame();
		Assert.Equal(1f, GUI.color.r);
	}

	[Fact]
	public void SoundCallsPlayTheirClipOnTheScoreObject()
	{
		score_total s = Score(t => t.shaine = new AudioClip { name = "shaine" });
		Host.Frame();
		s.shaine_f();
		Assert.Equal("shaine", s.GetComponent<AudioSource>().played[0].name);
	}
}
