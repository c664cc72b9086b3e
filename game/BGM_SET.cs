/*
 * Sets the music mode for a scene from the inspector. Start stores bgm as 1 for TOGAME or 0 for
 * TOLOBBY, then calls BGM_MANAGER.SetBgm, so the stored value is in place before that call.
 */
using UnityEngine;

public class BGM_SET : MonoBehaviour 
{
	//bgm을 설정해줄 게임씬에 붙어있는 스크립트. 
	//인스펙터에서 BGM의 상태를 설정해준다

	public State_BGM STATE_BGM_;



    public enum State_BGM
    {
        TOGAME,
        TOLOBBY
    }

	void Start () 
	{

        switch (STATE_BGM_)
        {
            case State_BGM.TOGAME:
                PlayerPrefs.SetInt("bgm", 1);
                BGM_MANAGER.instance.SetBgm();
                
                break;

            case State_BGM.TOLOBBY:
                PlayerPrefs.SetInt("bgm", 0);
                BGM_MANAGER.instance.SetBgm();
                break;
        }
	}
	

}
