// The host's part for the stage scene: builds the objects the scene holds, from the real scripts,
// then reads one action a line (flick DX DY, tap, land, hit NAME, wait SECONDS) and runs frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Both building templates share the one score text template.
	/// </summary>
	static GameObject Building(string name, GameObject scoreText)
	{
		GameObject b = Host.Prefab(name);
		b.AddComponent<AudioSource>();
		b.AddComponent<BoxCollider>();
		b.AddComponent<Renderer>();
		b.AddComponent<Animation>();
		bill_destroy d = b.AddComponent<bill_destroy>();
		d.c_eff_obj_ss = Host.Prefab("c_eff_obj_ss");
		d.c_eff_obj_sss = Host.Prefab("c_eff_obj_sss");
		d.c_eff_obj_kaihuku = Host.Prefab("kaihuku");
		d.scoreTextTemplate = scoreText;
		return b;
	}

	static void Main()
	{
		// The device's saved data: a player who has finished the tutorial.
		PlayerPrefs.SetInt("st_start", 1);
		foreach (string key in new[] { "tuto_a", "tuto_f", "tuto_c", "tuto_s" }) PlayerPrefs.SetInt(key, 1);

		GameObject score = new GameObject("score");
		score.AddComponent<AudioSource>();
		score.AddComponent<GoogleMobileAdsDemoScript>();
		score_total score_t = score.AddComponent<score_total>();
		score_t.charahenkou = false;
		new GameObject("inter").AddComponent<inter>();
		GameObject shake = new GameObject("ShakeCamera");
		shake.transform.position = new Vector3(0, 5, -8);
		shake.AddComponent<ShakeCamera>();

		GameObject chara = Host.Prefab("c000");
		chara.AddComponent<Rigidbody>();
		chara.AddComponent<AudioSource>();
		chara.AddComponent<CapsuleCollider>();
		main_Flick flick = chara.AddComponent<main_Flick>();
		flick.c_eff_obj = Host.Prefab("c_eff_obj");
		flick.c_eff_obj2 = Host.Prefab("c_eff_obj2");
		chara.AddComponent<main_crick>();
		GameObject body = Child(chara, "body");
		body.AddComponent<Animator>();
		body.AddComponent<chara_mot>();
		body.AddComponent<return_ng>();

		GameObject cam = new GameObject("cam_top");
		cam.transform.position = new Vector3(0, 6, -10);
		cam.AddComponent<Camera>();
		chara_hyouji hyouji = cam.AddComponent<chara_hyouji>();
		hyouji.ch000 = chara;
		hyouji.yo00 = Child(cam, "yo00", false);
		hyouji.yo01 = Child(cam, "yo01", false);
		hyouji.yo02 = Child(cam, "yo02", false);
		hyouji.tu00 = Child(cam, "tu00");
		hyouji.tu00.AddComponent<UILabel>();
		hyouji.ne00 = Child(cam, "ne00");
		hyouji.ne00.AddComponent<UILabel>();
		hyouji.tuto1 = Child(cam, "tuto1", false);
		cam.AddComponent<CameraFollow>();
		new GameObject("floor");

		GameObject scoreText = Host.Prefab("score_text");
		scoreText.AddComponent<ScoreTextScript>();
		GameObject town = new GameObject("town");
		billding bill = town.AddComponent<billding>();
		bill.a_model = Building("a_model", scoreText);
		bill.m_model = Building("m_model", scoreText);
		Child(town, "a_model1").transform.position = new Vector3(-4, 0, 12);
		Child(town, "m_model1").transform.position = new Vector3(4, 0, 20);

		// One frame runs the scripts' start-up first; chara_m is not set in this file and is read
		// only after that frame.
		Host.Frame();
		GameObject c = hyouji.chara_m;
		Report("start", score_t, c, shake);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces are dropped, so a blank line gives no words and is skipped. Each
			// action needs its arguments: a missing one throws IndexOutOfRangeException.
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0])
			{
				// Press, drag and release each get their own frame, starting at screen point (100,
				// 100); "flick 30 -20" drags to (130, 80).
				case "flick":
					Input.Press(new Vector3(100, 100, 0));
					Host.Frame();
					Input.Move(new Vector3(100 + Number(w[1]), 100 + Number(w[2]), 0));
					Host.Frame();
					Input.Release();
					Host.Frame();
					break;
				case "tap":
					c.SendMessage("OnMouseDown");
					Host.Frame();
					c.SendMessage("OnMouseUp");
					Host.Frame();
					break;
				case "land":
					// The other side of the collision is the floor object's transform.
					c.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("floor").transform));
					Host.Frame();
					break;
				case "hit":
					GameObject target = GameObject.Find(w[1]);
					// An unknown name, like an unknown action, skips the report.
					if (target == null) { Console.WriteLine("no object named " + w[1]); continue; }
					target.SendMessage("OnTriggerEnter", c.GetComponent<Collider>());
					Host.Frame();
					break;
				case "wait":
					Host.Run(Number(w[1]));
					break;
				default:
					Console.WriteLine("unknown action: " + line);
					continue;
			}
			Report(line, score_t, c, shake);
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same under any locale; bad text throws
	/// FormatException.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Report(string action, score_total score_t, GameObject c, GameObject shake)
	{
		main_Flick flick = c.GetComponent<main_Flick>();
		// Finds the instances by Unity's "(Clone)" suffix, so both must exist, since Find gives
		// null otherwise. A disabled renderer counts as down.
		string down = string.Join(" ", new[] { "a_model(Clone)", "m_model(Clone)" }.Where(n => !GameObject.Find(n).renderer.enabled));
		// The action is left-aligned in 18 columns so the values line up.
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
			"{0,-18} t={1:F2} score={2} position={3} velocity={4} click_count={5} ShakeCamera={6} buildings down: {7}",
			action, Time.time, score_t.score_point, c.transform.position, c.GetComponent<Rigidbody>().velocity, flick.click_count,
			shake.transform.position, down.Length == 0 ? "none" : down));
	}
}
