/*
 * Gives the player a stored ID and starts IGAWorks analytics with it. Start calls CheckID first so
 * that UserID is already set when setUserId sends it, after the plugin init, application start and
 * session start calls.
 */
using UnityEngine;

public class Main_Checker_Cymelix : MonoBehaviour
{

    string UserID;
    void Start()
    {
        CheckID();

        IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication();
        
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();

		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setUserId(UserID);
    }

    //플레이어 ID 세팅
    void CheckID()
    {
        if (PlayerPrefs.GetString("USERID") == string.Empty) //첫 접속일 때
        {
            // Range(0, 1000000) yields 0 to 999999, so an ID looks like 42Player.
            int numb = Random.Range(0, 1000000);
            UserID = numb + "Player";
            PlayerPrefs.SetString("USERID", UserID);
        }
        else //아니면 폰에 저장된 아이디 셋팅
        {
            UserID = PlayerPrefs.GetString("USERID");
        }
    }
}
