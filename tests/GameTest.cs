// Shared start for the tests: a fresh player on a data folder of its own, booted by the host as
// the start command does. The engine stand-in is static, so tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Directory.CreateDirectory(DataPath);
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
		UnityEngine.Debug.Echo = false;
		UnityEngine.Random.InitState(1);
		Restart();
	}

	/// <summary>Boots the host again on the same data folder, as a restart of the program would.</summary>
	protected void Restart()
	{
		GameHost.Boot();
		GameHost.RunSplash();
	}

	protected static void Run(params string[] commands) { foreach (string c in commands) GameHost.Command(c); }

	protected static T Find<T>(string name) where T : Component { return GameHost.Find<T>(name); }

	protected static GameManager Gm { get { return Find<GameManager>("GameManager"); } }
	protected static Player P { get { return Find<Player>("Player"); } }
	protected static Inventory Inv { get { return Find<Inventory>("Inventory"); } }

	protected static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }

	/// <summary>Goes from the main menu to Resources as a user does ("press any key").</summary>
	protected void EnterResources() { Run("key Return", "wait 3"); Assert.Equal("Resources", Scene); }

	protected static void NoExceptions() { Assert.Empty(Engine.Exceptions); }

	public void Dispose()
	{
		try { Directory.Delete(DataPath, true); } catch (IOException) { }
		if (File.Exists(DataPath + "\\CASaveData.xml")) File.Delete(DataPath + "\\CASaveData.xml");
		NoExceptions();   // no test may leave an exception in the game's log
	}
}
