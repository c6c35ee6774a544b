using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world with the example's three scenes registered.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		EngineHost.Reset();
		EngineHost.Register(0, Scenes.Menu);
		EngineHost.Register(1, Scenes.Run);
		EngineHost.Register(2, Scenes.Blocks);
	}

	/// <summary>Loads the scene and runs its first frame, where Start runs.</summary>
	protected static void Load(int level)
	{
		EngineHost.Load(level);
		EngineHost.Frame(1f / 30);
	}

	protected static GameObject Find(string name) { return EngineHost.Find(name); }
	protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	protected static void Click(string name) { Find(name).SendMessage("OnClick"); }
	protected static void Run(float seconds) { EngineHost.Run(seconds); }
	protected static string Text(string name) { return Get<UILabel>(name).text; }
	protected static bool Playing(string sound) { return EngineHost.Objects.First(g => g.name == sound).GetComponent<AudioSource>().isPlaying; }
}
