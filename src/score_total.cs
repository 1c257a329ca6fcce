/*
 * Holds the game-wide progress and settings in one persistent singleton: score, level, tutorial
 * flags, sound switch, character choice and level thresholds. Awake restores these from
 * PlayerPrefs, or writes the defaults on the first run. The other scripts read and write the
 * fields directly, and some save them to PlayerPrefs themselves. It also plays shared sound
 * effects and runs the fade-out and fade-in around scene loads, which OnGUI draws.
 */
using UnityEngine;
using System.Collections;

//これを継承 パブリックにしなきゃいけない
public class score_total : SingletonMonoBehaviour<score_total> {
	//スコアの合計
	public int score_point;
	
	//妖力レベル
	public int yomei_lv = 0;

	//最初かどうか（複数タッチすることによる問題防止に使う）
	public int st_start = 0;

	/// <summary>
	/// ui_room_t sets this to true while a tutorial panel is showing, and clears it when step tu10
	/// is clicked.
	/// </summary>
	public bool rock_b = false;

	//チュートリアル開始
	public int tuto_a = 0;
	public int tuto_f = 0;
	public int tuto_c = 0;
	public int tuto_s = 0;


	//サウンド入り切り
	public int sound_sw = 0;
	public bool sound_f = false;

	public int SerectChara = 0;
	public int SerectStage = 0;


	public bool charahenkou = true;

	public bool help = false;
	
	public AudioClip un_s;
	public AudioClip room_s;
	public AudioClip zukan_s;
	public AudioClip help_s;
	public AudioClip sayuri_s;
	public AudioClip stage_s;
	public AudioClip start_s;
	public AudioClip yamabus_s;
	public AudioClip shaine;
	
	private AudioSource audioSource;
	
	
	public int r_in = 0;

	//フェ−ド用の黒テクスチャ
	private Texture2D blackTexture;
	//現在の透明度
	private float fadeAlpha;
	//フェードイン/フェードアウト中はtrue

	private bool isFading;
	
	private GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;
	
	//デフォルト設定
	public int faze = 0;//進化度
	
	public float onlv0 = 1000;	public float onlv1 = 3000;	public float onlv2 = 5500;
	public float onlv3 = 6500;	public float onlv4 = 7000;	public float onlv5 = 8000;
	public float onlv6 = 8500;	public float onlv7 = 9000;	public float onlv8 = 9500;
	public float onlv9 = 10000;	public float onlv10 = 10500;public float onlv11 = 11000;
	public float onlv12 = 11500;public float onlv13 = 13000;public float onlv14 = 50000;
	public float onlv15 = 50000;

	public int nlv0 = 1000;		public int nlv1 = 3000;		public int nlv2 = 5500;
	public int nlv3 = 6500;		public int nlv4 = 7000;		public int nlv5 = 8000;
	public int nlv6 = 8500;		public int nlv7 = 9000;		public int nlv8 = 9500;
	public int nlv9 = 10000;	public int nlv10 = 10500;	public int nlv11 = 11000;
	public int nlv12 = 11500;	public int nlv13 = 13000;	public int nlv14 = 50000;
	public int nlv15 = 50000;

	//Awakeはオブジェクトが生成された段階で呼ばれます
	public void Awake(){
		//保存データのスタート
		st_start = PlayerPrefs.GetInt("st_start");

		// On a fresh install the "st_start" key reads as 0. The inspector defaults are then
		// written out, and st_start becomes 1 so later launches take the load branch.
		if(st_start == 0) {//初回保存？
			st_start = 1;
			PlayerPrefs.SetInt("st_start",st_start);//保存
			PlayerPrefs.SetInt("score_point",score_point);//得点を記録
			PlayerPrefs.SetInt("yomei_lv", yomei_lv);
			PlayerPrefs.SetInt("nlv0",nlv0);
			PlayerPrefs.SetInt("nlv1",nlv1);		PlayerPrefs.SetInt("nlv2",nlv2);
			PlayerPrefs.SetInt("nlv3",nlv3);		PlayerPrefs.SetInt("nlv4",nlv4);
			PlayerPrefs.SetInt("nlv5",nlv5);		PlayerPrefs.SetInt("nlv6",nlv6);
			PlayerPrefs.SetInt("nlv7",nlv7);		PlayerPrefs.SetInt("nlv8",nlv8);
			PlayerPrefs.SetInt("nlv9",nlv9);		PlayerPrefs.SetInt("nlv10",nlv10);
			PlayerPrefs.SetInt("nlv11",nlv11);		PlayerPrefs.SetInt("nlv12",nlv12);
			PlayerPrefs.SetInt("nlv13",nlv13);		PlayerPrefs.SetInt("nlv14",nlv14);
			PlayerPrefs.SetInt("nlv15",nlv15);
			PlayerPrefs.SetInt("SerectChara",SerectChara);
			PlayerPrefs.SetInt("tuto_a",tuto_a);
			PlayerPrefs.SetInt("tuto_f",tuto_f);
			PlayerPrefs.SetInt("tuto_c",tuto_c);
			PlayerPrefs.SetInt("tuto_s",tuto_s);
			PlayerPrefs.SetInt("sound_sw", sound_sw);
			PlayerPrefs.SetInt("r_in", r_in);

		}else if(st_start==1){//初回保存ではない場合

			//今までの得点を読み込む
			score_point = PlayerPrefs.GetInt("score_point");
			
			// Values that were never saved, such as SerectStage on a first run, read as 0 through
			// GetInt.
			yomei_lv = PlayerPrefs.GetInt("yomei_lv");//妖力レベル

			//レベルデータ取得
			nlv0 = PlayerPrefs.GetInt("nlv0");
			nlv1 = PlayerPrefs.GetInt("nlv1");
			nlv2 = PlayerPrefs.GetInt("nlv2");
			nlv3 = PlayerPrefs.GetInt("nlv3");
			nlv4 = PlayerPrefs.GetInt("nlv4");
			nlv5 = PlayerPrefs.GetInt("nlv5");
			nlv6 = PlayerPrefs.GetInt("nlv6");
			nlv7 = PlayerPrefs.GetInt("nlv7");
			nlv8 = PlayerPrefs.GetInt("nlv8");
			nlv9 = PlayerPrefs.GetInt("nlv9");
			nlv10 = PlayerPrefs.GetInt("nlv10");
			nlv11 = PlayerPrefs.GetInt("nlv11");
			nlv12 = PlayerPrefs.GetInt("nlv12");
			nlv13 = PlayerPrefs.GetInt("nlv13");
			nlv14 = PlayerPrefs.GetInt("nlv14");
			nlv15 = PlayerPrefs.GetInt("nlv15");

			tuto_a = PlayerPrefs.GetInt("tuto_a");
			tuto_f = PlayerPrefs.GetInt("tuto_f");
			tuto_c = PlayerPrefs.GetInt("tuto_c");
			tuto_s = PlayerPrefs.GetInt("tuto_s");
			sound_sw = PlayerPrefs.GetInt("sound_sw");
			SerectChara = PlayerPrefs.GetInt("SerectChara");
			SerectStage = PlayerPrefs.GetInt("SerectStage");
			r_in = PlayerPrefs.GetInt("r_in");
		}



		// The preferences are loaded before this check, so an extra copy in a newly loaded scene
		// still reads them. Only its component is then destroyed, and the first instance stays the
		// one everyone uses.
		if(this != SingletonMonoBehaviour<score_total>.Instance){//インスタンスが自分でない時は、コンポーネント消滅！
			Destroy(this);
			return;
		}
		// Keeps the surviving instance alive across scene loads. This is also what lets TransScene
		// keep running after Application.LoadLevel.
		DontDestroyOnLoad(gameObject);
	}
	
	void Start () {
		audioSource=gameObject.GetComponent<AudioSource>();
	}
	
	void OnGUI()
	{
		// Nothing is drawn unless TransScene is in progress.
		if(!isFading){
			return;
		}
		// The texture is made on the first OnGUI call while fading and kept; the drawn colour
		// comes from GUI.color, which tints it black with fadeAlpha.
		if(blackTexture == null){
			blackTexture = new Texture2D(32, 32, TextureFormat.RGB24, false);
			blackTexture.ReadPixels(new Rect(0.0f, 0.0f, 32f, 32f), 0, 0, false);
			blackTexture.SetPixel(0, 0, Color.white);
			blackTexture.Apply();
		}
		
		// The alpha runs from 0, fully transparent, to 1, fully black over the whole screen.
		GUI.color = new Color(0,0,0,fadeAlpha);
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), blackTexture);
	}

	/// <summary>
	/// The entry point other scripts call, such as ending with an interval of 0.3 seconds. It fades
	/// out over interval seconds, switches scene, then fades back in over the same time.
	/// </summary>
	public void LoadLevel(string scene, float interval)
	{
		StartCoroutine(TransScene(scene, interval));
	}
	
	private IEnumerator TransScene(string scene, float interval)
	{
		isFading = true;
		//徐々に暗く 
		float time = 0;

		// The alpha is set from the elapsed time before time advances. With an interval of 0.3, a
		// frame at 0.15 seconds gives an alpha of 0.5.
		while(time <= interval)
		{
			fadeAlpha = Mathf.Lerp(0f,1f,time/interval);
			time += Time.deltaTime;
			yield return 0;
		}
		// The scene loads once the fade-out loop ends, while the screen is at or near full black.
		Application.LoadLevel(scene);

		//徐々に明るく 
		time = 0;
		// The fade-in runs in the new scene, on the same coroutine and with the same interval.
		while(time <= interval)
		{
			fadeAlpha = Mathf.Lerp(1f,0f,time/interval);
			time += Time.deltaTime;
			yield return 0;
		}
		
		// Clearing the flag makes OnGUI stop drawing the overlay.
		isFading = false;
	}



	/// <summary>
	/// Each helper stores its clip in audioSource.clip and then calls PlayOneShot, so quick
	/// repeated calls overlap rather than cut each other off. audioSource is assigned in Start, so
	/// these must not run before it.
	/// </summary>
	public void start_s_f() {
		audioSource.clip=start_s;
		audioSource.PlayOneShot(start_s);
	}
	public void yamabus_s_f() {
		audioSource.clip=yamabus_s;
		audioSource.PlayOneShot(yamabus_s);
	}
	
	public void un_s_f() {
		audioSource.clip=un_s;
		audioSource.PlayOneShot(un_s);
	}

	public void zukan_s_f() {
		audioSource.clip=zukan_s;
		audioSource.PlayOneShot(zukan_s);
	}

	public void room_s_f() {
		audioSource.clip=room_s;
		audioSource.PlayOneShot(room_s);
	}
	public void help_s_f() {
		audioSource.clip=help_s;
		audioSource.PlayOneShot(help_s);
	}
	public void stage_s_f() {
		audioSource.clip=stage_s;
		audioSource.PlayOneShot(stage_s);
	}
	public void sayuri_s_f() {
		audioSource.clip=sayuri_s;
		audioSource.PlayOneShot(sayuri_s);
	}
	public void shaine_f() {
		audioSource.clip=shaine;
		audioSource.PlayOneShot(shaine);
	}
	void Update () {	
	}
}
