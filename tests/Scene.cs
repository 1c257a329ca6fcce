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

	protected static void Frames(int count) { for (int i = 0; i < count; i++) Host.Frame(); }
}
