/*
 * Six enums cover leaderboard scopes, quests, room updates, snapshot conflicts and toast
 * placement; three of them pin explicit integer values, so reordering those members leaves their
 * numbers unchanged.
 */
namespace Prime31
{
	public enum GPGLeaderboardTimeScope
	{
		/// <summary>
		/// No member is 0, so default(GPGLeaderboardTimeScope) matches no named value.
		/// </summary>
		Unknown = -1,
		Today = 1,
		ThisWeek = 2,
		AllTime = 3
	}


	public enum GPGQuestMilestoneState
	{
		NotCompleted,
		CompletedNotClaimed,
		Claimed
	}


	public enum GPGQuestState
	{
		Upcoming,
		Open,
		Accepted,
		Completed,
		Expired,
		Failed
	}


	public enum GPGRoomUpdateStatus
	{
		STATUS_OK = 0,
		STATUS_CLIENT_RECONNECT_REQUIRED = 2,
		STATUS_REAL_TIME_CONNECTION_FAILED = 7000,
		STATUS_MULTIPLAYER_DISABLED = 6003,
		STATUS_INTERNAL_ERROR = 1,
		STATUS_IOS_DOESNT_HAVE_THIS = 666
	}


	public enum GPGSnapshotConflictPolicy
	{
		LongestPlaytime = 1,
		LastKnownGood = 2,
		MostRecentlyModified = 3,
		HighestProgress = 4
	}


	public enum GPGToastPlacement
	{
		Top,
		Bottom,
		Center
	}
}
