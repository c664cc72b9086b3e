/*
 * Rewrites the gold and gem labels from DataManager's gameData every frame, so they follow any
 * change at once.
 */
using UnityEngine;

public class UI_TOPFORM : MonoBehaviour {

    public UILabel LABEL_GOLD;
    public UILabel LABEL_GEM;

	void Update () 
    {
        SetUI();
	}


    void SetUI()
    {
        LABEL_GOLD.text = "" + Singleton<DataManager>.Instance.gameData.gold;
        LABEL_GEM.text = "" + Singleton<DataManager>.Instance.gameData.gem;
    }
}
