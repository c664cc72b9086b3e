/// <summary>
/// Four enums cover turn-based match state, participant results, participant membership and the
/// user's turn state; only participant status sets explicit values, with Unknown at -1.
/// </summary>
public enum GPGTurnBasedMatchStatus
{
	AutoMatching,
	Active,
	Complete,
	Canceled,
	Expired,
	Deleted
}


public enum GPGTurnBasedParticipantResultStatus
{
	Win,
	Loss,
	Tie,
	None,
	Disconnect,
	Disagreed
}


public enum GPGTurnBasedParticipantStatus
{
	Unknown = -1,
	NotInvited = 0,
	Invited = 1,
	Joined = 2,
	Declined = 3,
	Left = 4,
	Finished = 5,
	Unresponsive = 6
}


public enum GPGTurnBasedUserMatchStatus
{
	Invited,
	AwaitingTurn,
	YourTurn,
	MatchCompleted
}
