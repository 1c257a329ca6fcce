// Shared helpers: build scene objects the way a scene holds them, on the stand-in engine.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable
{
	protected SceneTest()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.seed = 1;
	}

	public void Dispose() { Host.Reset(); }

	/// <summary>A scene object with these components added in order.</summary>
	protected static GameObject Make(string name, params Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (Type t in components) Add(g, t);
		return g;
	}

	protected static Component Add(GameObject g, Type t)
	{
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(g, null);
	}

	protected static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		foreach (Type t in components) Add(g, t);
		return g;
	}

	/// <summary>The "score" object with score_total, its AudioSource and the ad stand-in.</summary>
	protected static score_total Score(Action<score_total> setUp = null)
	{
		GameObject g = new GameObject("score");
		g.AddComponent<AudioSource>();
		g.AddComponent<GoogleMobileAdsDemoScript>();
		score_total s = g.AddComponent<score_total>();
		if (setUp != null) setUp(s);
		return s;
	}

	/// <summary>Saved data of a player who has finished the tutorial.</summary>
	protected static void TutorialDone()
	{
		PlayerPrefs.SetInt("st_start", 1);
		foreach (string key in new[] { "tuto_a", "tuto_f", "tuto_c", "tuto_s" }) PlayerPrefs.SetInt(key, 1);
	}

	protected static GameObject Prefab(string name, params Type[] components)
	{
		GameObject g = Host.Prefab(name);
		foreach (Type t in components) Add(g, t);
		return g;
	}

	/// <summary>Sets each unset GameObject field of a script to what make gives for its name.</summary>
	protected static void Fields(object script, Func<string, GameObject> make)
	{
		foreach (System.Reflection.FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null) f.SetValue(script, make(f.Name));
	}

	protected static void Frames(int count) { for (int i = 0; i < count; i++) Host.Frame(); }

	/// <summary>A stage character as the scene holds it: body, sounds, flick and tap scripts.</summary>
	protected static GameObject Chara(string name = "c000(Clone)")
	{
		GameObject c = Make(name, typeof(Rigidbody), typeof(AudioSource), typeof(CapsuleCollider), typeof(main_Flick), typeof(main_crick));
		main_Flick f = c.GetComponent<main_Flick>();
		f.c_eff_obj = Prefab("c_eff_obj");
		f.c_eff_obj2 = Prefab("c_eff_obj2");
		f.bat = new AudioClip { name = "bat" };
		return c;
	}

	/// <summary>Press at (100,100), drag by dx, dy, hold, release.</summary>
	protected static void Drag(float dx, float dy, float hold = 0)
	{
		Input.Press(new Vector3(100, 100, 0));
		Host.Frame();
		Input.Move(new Vector3(100 + dx, 100 + dy, 0));
		Host.Run(hold);
		Host.Frame();
		Input.Release();
		Host.Frame();
	}

	protected static void Tap(GameObject c)
	{
		c.SendMessage("OnMouseDown");
		Host.Frame();
		c.SendMessage("OnMouseUp");
		Host.Frame();
	}

	protected static void Land(GameObject c) { c.SendMessage("OnCollisionEnter", new Collision(Make("floor").transform)); }

	/// <summary>A tutorial panel with ui_room_t; its next panel, room_b, blz and blz2.</summary>
	protected static ui_room_t Panel(string name, GameObject next, GameObject room_b = null, bool active = true)
	{
		GameObject p = new GameObject(name);
		p.SetActive(active);
		p.AddComponent<Animator>();
		p.AddComponent<AudioSource>();
		ui_room_t t = p.AddComponent<ui_room_t>();
		t.next_sp = next;
		t.room_b = room_b ?? Make("room_b");
		t.blz = Make("blz");
		t.blz2 = Make("blz2");
		return t;
	}
}
