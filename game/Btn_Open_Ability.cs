/*
 * Shows the special-ability unlock price and dims the button to half alpha when saved Honer is
 * below it.
 */
using UnityEngine;

public class Btn_Open_Ability : MonoBehaviour
{

    public UISprite Sprite_Btn;
    public UILabel Label_Price;

    // 시작 할것
    bool StartBool;

    // Use this for initialization
    void Start()
    {
        // Unity calls OnEnable before Start, so StartBool leaves the first fill to Start; each
        // later enable refreshes the price state.
        if (!StartBool)
        {
            SetUI();
            StartBool = true;
        }
    }

    void OnEnable()
    {
        // Open 이면 
        if (StartBool)
        {
            SetUI();
        }
    }

    void SetUI()
    {
        Label_Price.text = "" + DataBaseScript.instance.PRICE_SPEACIAL_OPEN;

        if (DataBaseScript.instance.PRICE_SPEACIAL_OPEN <= DataManager.Instance.gameData.Honer)
        {
            Sprite_Btn.alpha = 1;
        }
        else
        {
            Sprite_Btn.alpha = 0.5f;
        }
    }
}
