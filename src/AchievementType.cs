/// <summary>
/// Which Rooster Tales tab an achievement is listed under.
/// </summary>
public enum AchievementType
{
	resource,
	battle
}
