/*
 * A dropped gold coin, gem, bone, potion or soul stone. It lies a moment, then pays its value to
 * the fight and goes. A bone carries the whole count that SetNumber hands it.
 */
using UnityEngine;
using System.Collections;

public class Item_Drop : MonoBehaviour
{
    public enum ITEMTYPE { GOLD, GEM, BONE, POTION, SOULSTONE }

    public ITEMTYPE Item_Type;
    public int Value = 1;

    void Start()
    {
        StartCoroutine("WaitGet");
    }

    void SetNumber(int number_)
    {
        Value = number_;
    }

    IEnumerator WaitGet()
    {
        yield return new WaitForSeconds(1f);

        switch (Item_Type)
        {
            case ITEMTYPE.GOLD:
                Game_Script.instance.GOLD += Value;
                break;
            case ITEMTYPE.GEM:
                Game_Script.instance.GetGem_InGame(Value);
                break;
            case ITEMTYPE.BONE:
                Game_Script.instance.GetBone_InGame(Value);
                break;
            case ITEMTYPE.POTION:
                Potion_Script.instance.GetPotion(Value);
                break;
            case ITEMTYPE.SOULSTONE:
                Game_Script.instance.Get_SoulStone(Value);
                break;
        }
        Destroy(gameObject);
    }
}
