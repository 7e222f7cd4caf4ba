using Steamworks;

/// <summary>
/// The game's wrapper over Steamworks. Instance is made on first use, so it is never null.
/// </summary>
public class SteamManager
{
	private static SteamManager _instance;

	public static SteamManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new SteamManager();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Unlocks the named Steam achievement and stores it at once.
	/// </summary>
	public void achievementUnlocked(string name)
	{
		SteamUserStats.SetAchievement(name);
		SteamUserStats.StoreStats();
	}
}
