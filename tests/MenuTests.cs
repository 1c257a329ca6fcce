/*
 * Covers the menu scripts one at a time. Each test builds its objects and fills GameObject fields
 * through Fields, then runs a frame so Start has run. Input comes from OnClick or OnPress
 * messages, and later effects are checked after Host.Run advances the clock. The score_total made
 * in the constructor supplies the saved selections and levels that the menus read.
 */
using UnityEngine;
using Xunit;

/// <summary>Sound switch, interstitial, gallery, stage select, title, ending, screenshot, ad refresh.</summary>
public class MenuTests : SceneTest
{
	/// <summary>
	/// Created first, so scripts that look up the score object find this one.
	/// </summary>
	readonly score_total score;

	public MenuTests() { score = Score(); }

	[Fact]
	public void SoundSwitchTogglesSavesAndMutes()
	{
		// sound_sw 1 starts muted: volume 0 with off_f shown.
		score.sound_sw = 1;
		GameObject lis = Make("lis", typeof(sound_onoff));
		sound_h_onof sw = Make("sound", typeof(sound_h_onof)).GetComponent<sound_h_onof>();
		sw.lis = lis;
		// Fills on_f, off_f and any other empty GameObject fields with fresh objects.
		Fields(sw, n => Make(n));
		Host.Frame();
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(sw.off_f.activeSelf && !sw.on_f.activeSelf);
		// Each click flips sound_sw, saves it and switches the listener volume and the on/off
		// objects.
		sw.gameObject.SendMessage("OnClick");
		Assert.Equal(0, PlayerPrefs.GetInt("sound_sw"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(sw.on_f.activeSelf && !sw.off_f.activeSelf);
		sw.gameObject.SendMessage("OnClick");
		Assert.Equal(1, PlayerPrefs.GetInt("sound_sw"));
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void EveryThirdStageStartAsksForAnInterstitial()
	{
		GoogleMobileAdsDemoScript ads = score.GetComponent<GoogleMobileAdsDemoScript>();
		// Each new inter object adds one to r_in modulo 3 on start.
		for (int start = 1; start <= 3; start++)
		{
			Make("inter", typeof(inter));
			Host.Frame();
			// r_in runs 1, 2, 0; the wrap to 0 asks for an interstitial.
			Assert.Equal(start % 3, PlayerPrefs.GetInt("r_in"));
		}
		// The interstitial is shown between 1.1 and 1.3 seconds after the request.
		Host.Run(1.1f);
		Assert.Equal(0, ads.interstitialsShown);
		Host.Run(0.2f);
		Assert.Equal(1, ads.interstitialsShown);
	}

	[Fact]
	public void GalleryLightsTheChosenCharacterAndAClickChoosesAnother()
	{
		// Selection 4 lights the fields numbered 5, so index n shows sentaku(n+1) and kosu_s(n+1).
		score.SerectChara = 4;
		GameObject page = Make("setu", typeof(Animator), typeof(ui_setu));
		zukan_m z = Make("zukan", typeof(zukan_m)).GetComponent<zukan_m>();
		page.GetComponent<ui_setu>().ozukan_m = z.gameObject;
		// kosu_t fields become children of the page holding selccha, each pointing back at the
		// zukan_m.
		Fields(z, n => n.StartsWith("kosu_t") ? Child(page, n, typeof(selccha)) : Make(n));
		foreach (Transform t in page.transform) t.GetComponent<selccha>().ozukan_m = z.gameObject;
		Host.Frame();
		Assert.True(z.befor.activeSelf && !z.after.activeSelf);
		Assert.True(z.sentaku5.activeSelf && z.sentaku5af.activeSelf && !z.sentaku1.activeSelf);
		// The chosen character shows its kosu_s object; the others show kosu_t.
		Assert.True(!z.kosu_t5.activeSelf && z.kosu_t3.activeSelf && z.kosu_s5.activeSelf && !z.kosu_s3.activeSelf);

		// Set as an open page would leave it before the click.
		z.page_f = true;
		z.kosu_t3.SendMessage("OnClick");
		// Clicking kosu_t3 saves index 2 and moves the lit marks to the third slot.
		Assert.Equal(2, PlayerPrefs.GetInt("SerectChara"));
		Assert.True(z.sentaku3.activeSelf && !z.sentaku5.activeSelf && !z.kosu_t3.activeSelf && z.kosu_s3.activeSelf);
		// The page closes and page_f clears within 0.6 seconds.
		Host.Run(0.6f);
		Assert.False(page.activeSelf || z.page_f);
	}

	[Fact]
	public void GalleryPagesOpenFromTheirLevel()
	{
		// At level 14, sayuri15 is open and sayuri16 is locked.
		score.yomei_lv = 14;
		GameObject zukan = Make("zukan", typeof(zukan_m));
		Fields(zukan.GetComponent<zukan_m>(), n => Make(n));
		ui_sayuri open = Make("sayuri15", typeof(AudioSource), typeof(ui_sayuri)).GetComponent<ui_sayuri>();
		ui_sayuri locked = Make("sayuri16", typeof(AudioSource), typeof(ui_sayuri)).GetComponent<ui_sayuri>();
		foreach (ui_sayuri s in new[] { open, locked })
		{
			s.ozukan_m = zukan;
			// sh and unrock start active, so Start itself must switch them off on the open page.
			Fields(s, n => { GameObject g = Make(n); g.SetActive(n == "sh" || n == "unrock"); return g; });
		}
		Host.Frame();
		Assert.True(zukan.GetComponent<zukan_m>().after.activeSelf);
		Assert.True(open.h0.activeSelf && open.rock.activeSelf && !open.sh.activeSelf && !open.unrock.activeSelf);
		Assert.True(locked.sh.activeSelf && !locked.h0.activeSelf);

		// A locked page ignores the click; the open one shows setu, sets page_f and plays one
		// sound.
		locked.gameObject.SendMessage("OnClick");
		Assert.False(zukan.GetComponent<zukan_m>().page_f || locked.setu.activeSelf);
		open.gameObject.SendMessage("OnClick");
		Assert.True(zukan.GetComponent<zukan_m>().page_f && open.setu.activeSelf);
		Assert.Single(open.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void StageSelectOpensUnlockedStagesAndSavesTheChoice()
	{
		// At level 4, stages 01 to 03 are open and stage04 is locked.
		score.yomei_lv = 4;
		zukan_m2 z = Make("zukan2", typeof(zukan_m2)).GetComponent<zukan_m2>();
		Fields(z, n => Make(n));
		stage_Select[] stages = new stage_Select[6];
		for (int i = 0; i < 6; i++)
		{
			stages[i] = Make("stage0" + (i + 1), typeof(AudioSource), typeof(stage_Select)).GetComponent<stage_Select>();
			stages[i].ozukan_m = z.gameObject;
			Fields(stages[i], n => { GameObject g = Make(n); g.SetActive(n == "sh" || n == "unrock"); return g; });
		}
		// Only stage03 gets a real setu panel with ui_setu2 and a "yes" child with stage_yes.
		stages[2].setu = Make("setu03", typeof(Animator), typeof(AudioSource), typeof(ui_setu2));
		stages[2].setu.GetComponent<ui_setu2>().ozukan_m = z.gameObject;
		stages[2].setu.SetActive(false);
		Child(stages[2].setu, "yes", typeof(stage_yes)).GetComponent<stage_yes>().ozukan_m = z.gameObject;
		Host.Frame();
		Assert.True(z.sentaku1.activeSelf && !z.sentaku3.activeSelf);
		Assert.True(stages[2].h0.activeSelf && !stages[2].sh.activeSelf && stages[3].sh.activeSelf && !stages[3].h0.activeSelf);

		stages[3].gameObject.SendMessage("OnClick");
		Assert.False(z.stage_f || stages[3].setu.activeSelf);
		// Stage01 is the saved stage (index 0), so clicking it marks sentakutyu instead of opening
		// a panel.
		stages[0].gameObject.SendMessage("OnClick");
		Assert.True(z.stage_f && stages[0].sentakutyu.activeSelf);
		// Cleared so that the next click can open a panel.
		z.stage_f = false;
		stages[2].gameObject.SendMessage("OnClick");
		Assert.True(z.stage_f && stages[2].setu.activeSelf);
		// Lets the panel's scripts start before "yes" is clicked.
		Host.Frame();
		GameObject.Find("yes").SendMessage("OnClick");
		// "yes" on stage03 saves index 2 and moves the lit mark from sentaku1 to sentaku3.
		Assert.Equal(2, PlayerPrefs.GetInt("SerectStage"));
		Assert.True(z.sentaku3.activeSelf && !z.sentaku1.activeSelf);
		Assert.Single(stages[2].setu.GetComponent<AudioSource>().played);
		Host.Run(0.6f);
		Assert.False(z.stage_f || stages[2].setu.activeSelf);
	}

	[Fact]
	public void TitleShowsTheCharacterItsLifeAndPlaysItsSounds()
	{
		// Selection 7 spawns ch007; chara_m is left null for the script to fill.
		score.SerectChara = 7;
		chara_hyouji_title title = Make("title", typeof(chara_hyouji_title)).GetComponent<chara_hyouji_title>();
		Fields(title, n => n == "chara_m" ? null : Prefab(n));
		// tittle_s starts its clip some time after the first frame, within 1.2 seconds; tittle_s1
		// plays at once.
		AudioSource late = Make("bgm", typeof(AudioSource), typeof(tittle_s)).GetComponent<AudioSource>();
		AudioSource early = Make("voice", typeof(AudioSource), typeof(tittle_s1)).GetComponent<AudioSource>();
		Host.Frame();
		Assert.Equal("ch007(Clone)", title.chara_m.name);
		Assert.Single(early.played);
		Assert.False(late.isPlaying);
		Host.Run(1.2f);
		Assert.True(late.isPlaying);

		yomei[] lives = new yomei[3];
		// The last three levels each light their own label object: 13 shows yo00 with tu00 "6", 14
		// shows yo01 with ne00 "45", and 15 shows yo02.
		int[] levels = { 13, 14, 15 };
		for (int i = 0; i < 3; i++)
		{
			score.yomei_lv = levels[i];
			lives[i] = Make("yomei", typeof(yomei)).GetComponent<yomei>();
			Fields(lives[i], n => { GameObject g = Make(n, typeof(UILabel)); g.SetActive(false); return g; });
			// Two frames per yomei before the next level is set.
			Frames(2);
		}
		Assert.True(lives[0].yo00.activeSelf && lives[0].tu00.GetComponent<UILabel>().text == "6");
		Assert.True(lives[1].yo01.activeSelf && lives[1].ne00.GetComponent<UILabel>().text == "45");
		Assert.True(lives[2].yo02.activeSelf && !lives[2].yo00.activeSelf);
	}

	[Fact]
	public void EndingLoadsTheGalleryOnceAndSpeedsUpWhileHeld()
	{
		Animator anim = Make("end", typeof(Animator), typeof(ending)).GetComponent<Animator>();
		Host.Frame();
		// Holding input sets speed 5; releasing restores 1.
		Input.Press(new Vector3());
		Host.Frame();
		Assert.Equal(5f, anim.speed);
		Input.Release();
		Host.Frame();
		Assert.Equal(1f, anim.speed);
		// Reaching end_mot2 loads sayuri_zukan2 within 0.4 seconds.
		anim.Play("end_mot2");
		Host.Run(0.4f);
		Assert.Equal("sayuri_zukan2", Application.loadedLevelName);
		// An object made after that load lasts another second, so the level is loaded only once.
		GameObject gallery = Make("gallery");
		Host.Run(1);
		Assert.False(gallery == null);
	}

	[Fact]
	public void ScreenshotThenShareAndClose()
	{
		GameObject share = Make("share", typeof(Animator), typeof(cap_close));
		share.SetActive(false);
		GameObject other = Make("cap_other", typeof(cap));
		GameObject button = Make("cap_b", typeof(cap));
		button.GetComponent<cap>().share = share;
		Host.Frame();
		// Only the cap_b object captures the screen, saved as pocha.png.
		other.SendMessage("OnClick");
		Assert.Null(Application.capturedScreenshot);
		button.SendMessage("OnClick");
		Assert.Equal("pocha.png", Application.capturedScreenshot);
		Assert.False(share.activeSelf);
		// The share panel appears after about 0.15 seconds; a click on it closes it between 0.4
		// and 0.6 seconds later.
		Host.Run(0.15f);
		Assert.True(share.activeSelf);
		share.SendMessage("OnClick");
		Host.Run(0.4f);
		Assert.True(share.activeSelf);
		Host.Run(0.2f);
		Assert.False(share.activeSelf);
	}

	[Fact]
	public void PlacementIsRefreshedOnceAtStart()
	{
		PlacementExample ad = Make("PlacementExample", typeof(PlacementExample)).GetComponent<PlacementExample>();
		// koushin refreshes the placement once over three frames, not each frame.
		Make("koushin", typeof(koushin));
		Frames(3);
		Assert.Equal(1, ad.refreshes);
	}
}
