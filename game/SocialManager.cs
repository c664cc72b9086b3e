/*
 * Submits scores and unlocks achievements on Play Games through a static instance, using the IDs
 * in the Android arrays. Calls made while signed out do nothing.
 */
using UnityEngine;

public class SocialManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it is null until this component's Start has run.
    /// </summary>
    public static SocialManager instance;

    /// 안드로이드 게임 스코어
    public string[] A_LEADERBOARD;
    /// 안드로이드 게임 업적
    public string[] A_ACHIEVEMENT;

    /// IOS 게임 스코어
    public string[] I_LEADERBOARD;
    /// IOS 게임 업적
    public string[] I_ACHIEVEMENT;

	void Start () 
    {
        instance = this;
	}

    /// 랭킹 업적 확인
    public void RankEnd(int RankNum, int RankScore)
    {
        if (Prime31.PlayGameServices.isSignedIn())
        {
            // RankNum indexes A_LEADERBOARD directly, so an index past its end throws.
            Prime31.PlayGameServices.submitScore(A_LEADERBOARD[RankNum], RankScore, string.Empty);
        }
    }

    /// 플러그인 - 업적 확인
    public void AchieveEnd(int AchieveNum)
    {
        if (Prime31.PlayGameServices.isSignedIn())
        {
            Prime31.PlayGameServices.unlockAchievement(A_ACHIEVEMENT[AchieveNum], true);
        }
    }
}
