/*
 * Opens the Play Games leaderboard or achievement screen when signed in. When not signed in, each
 * method starts sign-in and shows nothing, so the user has to ask again afterwards.
 */
using UnityEngine;

public class WORLDSCORE : MonoBehaviour {

	void Start () 
    {
	
	}

    /// 게임센터 스코어 보드
    void showleaderboard()
    {
        if (Prime31.PlayGameServices.isSignedIn())
        {
            Prime31.PlayGameServices.showLeaderboards();
        }
        else
        {
            Prime31.PlayGameServices.authenticate();
        }
    }

    /// 게임센터 업적
    void ShowAchieve()
    {
        if (Prime31.PlayGameServices.isSignedIn())
        {
            Prime31.PlayGameServices.showAchievements();
        }
        else
        {
            Prime31.PlayGameServices.authenticate();
        }
    }
}
