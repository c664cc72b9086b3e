/*
 * On click, stores the chosen upgrade page as UPGRADE, from MINE as 0 through UP4 as 3, then plays
 * sound 0 and loads scene 11_Upgrade.
 */
using UnityEngine;

public class Button_ToUpgrade : MonoBehaviour 
{
	public State_Toshop STATE_IGAWDA;

    public enum State_Toshop
    {
        MINE, // 지배자의 광산
        UP2, // 두번째 업그레이드
        UP3,
        UP4,       
    }

	void OnClick()// NGUI
	{

        // Each case writes its own literal, so reordering or inserting enum members does not
        // change the stored numbers.
        switch (STATE_IGAWDA)
        {
            case State_Toshop.MINE:

                PlayerPrefs.SetInt("UPGRADE", 0);
                break;

            case State_Toshop.UP2:
                PlayerPrefs.SetInt("UPGRADE", 1);
                break;

            case State_Toshop.UP3:
                PlayerPrefs.SetInt("UPGRADE", 2);
                break;

            case State_Toshop.UP4:
                PlayerPrefs.SetInt("UPGRADE", 3);
                break;





        }

        EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("11_Upgrade");
	}
}
