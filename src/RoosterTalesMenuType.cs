/// <summary>
/// The two tabs of the Rooster Tales screen.
/// </summary>
public enum RoosterTalesMenuType
{
	battle,
	resources
}
