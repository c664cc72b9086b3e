/*
 * Runs a Tapjoy offerwall placement whose SDK key and placement name come from Main_Vip, using the
 * VIP pair when Main_Vip.instance.Vip is true. Start initializes the SDK and, after a short delay,
 * requests the placement. Set_Tapjoy and ShowTapjoy repeat that init and request whenever no
 * content is available. GetGold turns Tapjoy points into gems and spends the same points on the
 * Tapjoy side.
 */
using UnityEngine;
using System.Collections;
using Prime31;

public class Tapjoy_Script : MonoBehaviour
{
    public static Tapjoy_Script instance;

    string SdkName;
    string PlacementName;

    void Start()
    {
        instance = this;
        if (Main_Vip.instance.Vip == true)
        {
            // In both arrays, index 0 holds the SDK key and index 1 the placement name.
            SdkName = Main_Vip.instance.TAPJOY_NAME_VIP[0];
            PlacementName = Main_Vip.instance.TAPJOY_NAME_VIP[1];
        }
        else
        {
            SdkName = Main_Vip.instance.TAPJOY_NAME[0];
            PlacementName = Main_Vip.instance.TAPJOY_NAME[1];
        }
        
        Prime31.Tapjoy.init(SdkName, true, null);
        StartCoroutine("InitTapjoyADS");
    }
    public void Set_Tapjoy()
    {
        if (!Prime31.Tapjoy.isPlacementContentAvailable(PlacementName))
        {
            Prime31.Tapjoy.init(SdkName, true, null);
            StartCoroutine("InitTapjoyADS");
        }
    }

    System.Collections.IEnumerator InitTapjoyADS() //이렇게 한 번 임시로 초기화 합니다.
    {
        // The 0.2 second wait puts the placement request a little after init instead of in the
        // same frame.
        yield return new WaitForSeconds(0.2f);
        Prime31.Tapjoy.requestPlacement(PlacementName);
    }

    void GetGold(int getpoint)
    {
        if (getpoint != 0)
    {
        Game_Script.instance.GEM += getpoint;
        Game_Script.instance.PLAYDATASAVE();
        // Spending the granted amount removes it from the Tapjoy balance, so the same points are
        // not turned into gems again.
        Prime31.Tapjoy.spendCurrency(getpoint);
        EffectManager.instance.AudioPlay(1);
        EffectManager.instance.SystemMessage("+" + getpoint + " " + DataTableManager.Instance.GetLanguageData(79), 9);
    }
    }

    void ShowTapjoy()
    {
        if (Prime31.Tapjoy.isPlacementContentAvailable(PlacementName))
        {
            Prime31.Tapjoy.showPlacementContent(PlacementName);
        }
        else
        {
            Prime31.Tapjoy.init(SdkName, true, null);
            StartCoroutine("InitTapjoyADS");
        }

        EffectManager.instance.AudioPlay(0);
    }
    void GetAvailGem()
    {
        Prime31.Tapjoy.getCurrencyBalance();
    }
}
