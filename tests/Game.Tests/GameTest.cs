using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine state, PlayerPrefs and TempstaticMemory are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part: each test starts from an empty engine and fresh game statics, builds only the
/// objects the job's classes look up or are handed, sends what the engine or a player would send,
/// and steps frames.
/// </summary>
public abstract class GameTest : IDisposable
{
	static readonly List<(FieldInfo, object)> initialStatics = new List<(FieldInfo, object)>();

	static GameTest()
	{
		foreach (Type type in new[] { typeof(TempstaticMemory), typeof(language_Setting) })
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) initialStatics.Add((f, f.GetValue(null)));
	}

	protected GameTest(string scene = "Game")
	{
		Host.Reset(scene);
		foreach ((FieldInfo field, object value) in initialStatics) field.SetValue(null, value);
	}

	/// <summary>An object as a scene holds it: placed at its parent's origin, in local units.</summary>
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		go.SetActive(active);
		return go;
	}

	protected static T Make<T>(string name, GameObject parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	/// <summary>A tap as NGUI delivers it.</summary>
	protected static void Tap(GameObject go)
	{
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Every test fails on an exception that a game callback threw; a test that expects one checks
	/// it and takes it out of Host.errors.
	/// </summary>
	public void Dispose()
	{
		Assert.True(Host.errors.Count == 0, string.Join("\n", Host.errors));
	}
}
