/*
 * Enums for Chartboost click errors, level kinds, data-use consent and status-bar handling.
 */
namespace ChartboostSDK
{
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}

	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	}

	public enum CBPIDataUseConsent
	{
		/// <summary>
		/// Unknown is -1, apart from the 0 and 1 of the answered states.
		/// </summary>
		Unknown = -1,
		NoBehavioral = 0,
		YesBehavioral = 1
	}

	public enum CBStatusBarBehavior
	{
		Ignore,
		RespectButtons,
		Respect
	}
}
