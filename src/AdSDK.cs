/// <summary>
/// Ad network choices: GoogleAdMod is 1, so Chartboost follows as 2.
/// </summary>
public enum AdSDK
{
	GoogleAdMod = 1,
	Chartboost
}
