using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with a fresh engine, no saved preferences, an unpaid store and a connected
/// device; what the game prints is kept for it.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Billing.BillingService.paid = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Console.SetOut(printed);
	}

	protected string Printed { get { return printed.ToString(); } }

	/// <summary>Builds the objects as a scene of their own and wakes them.</summary>
	protected static void Build(Action build)
	{
		Engine.Scene("test", build);
		Engine.LoadLevel("test");
	}

	/// <summary>Starts the game as the host does and waits for the main menu.</summary>
	protected static void Launch()
	{
		Scenes.Register();
		Engine.LoadLevel("acc_logoScene");
		Engine.Run(3.5f);
	}

	protected static void RunUntil(Func<bool> condition, float seconds)
	{
		for (int frames = 0; !condition(); frames++)
		{
			Assert.True(frames < seconds * 60, "still waiting after " + seconds + " s");
			Engine.Frame();
		}
	}

	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	protected static string Text(string name) { return Get<TextMesh>(name).text; }

	protected static void Tap(string name) { Assert.True(Engine.Tap(name), name + " cannot be tapped"); }

	/// <summary>An object with a collider, for contacts.</summary>
	protected static GameObject Body(string name, string tag = "Untagged")
	{
		GameObject body = new GameObject(name) { tag = tag };
		body.AddComponent<Collider2D>();
		return body;
	}
}
