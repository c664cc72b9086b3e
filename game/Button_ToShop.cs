/*
 * On click, stores the chosen shop tab as SHOP (GOLD 0, GEM 1, FREE 2, SPEACIAL 3), plays sound 0
 * and loads scene 4_Shop.
 */
using UnityEngine;

public class Button_ToShop : MonoBehaviour 
{
	public State_Toshop STATE_IGAWDA;

    public enum State_Toshop
    {
        GOLD,
        GEM,
        FREE,
        SPEACIAL,
        
    }

	void OnClick()// NGUI
	{

        switch (STATE_IGAWDA)
        {
            case State_Toshop.GOLD:
                // PlayerPrefs keep the value across the scene load, so the value is still there
                // once 4_Shop has loaded.
                PlayerPrefs.SetInt("SHOP", 0);
                break;

            case State_Toshop.GEM:
                PlayerPrefs.SetInt("SHOP", 1);
                break;

            case State_Toshop.FREE:
                PlayerPrefs.SetInt("SHOP", 2);
                break;

            case State_Toshop.SPEACIAL:
                PlayerPrefs.SetInt("SHOP", 3);
                break;





        }

        EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("4_Shop");
	}
}
