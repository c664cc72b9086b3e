/*
* 보물상자 선점시 확률에 따라 오브젝트 생성
* 보상 종류
* 골드
* 용문석
* 포션
* 체력 포션
* 소울스톤
*/
using UnityEngine;
using System.Collections;

public class Item_Chest : MonoBehaviour
{
    /// <summary>
    /// Set once the chest is opened; it blocks further rewards and decides whether OB_OPEN or
    /// OB_CLOSE is shown.
    /// </summary>
    public bool Open;
    public GameObject OB_OPEN;
    public GameObject OB_CLOSE;
    /// <summary>
    /// Reward sizes are worked out fresh on each OpenThis call and read by the drop methods.
    /// </summary>
    int outgold;
    int outgem;

    void Start()
    {
        Set_OPEN_UI();
    }

    IEnumerator WaitEF_Chest_sp_1_2()
    {
        // Delays the passive text by half a second after opening.
        yield return new WaitForSeconds(0.5f);
        UIEF_W_Script.instance.Make_Text_Passive(0, 1, DataBaseScript.instance.GetData_Speacial_Name(1, 2));
    }

    public void OpenThis()
    {
        // Everything below runs at most once per chest, because Open is set at the end.
        if (Open == false)
        {
            // Example: MAPLV 4 gives 60 gold. The gem roll uses an exclusive upper bound, so it
            // yields 2 to 11.
            outgold = Game_Script.instance.MAPLV * 15;
            outgem = Random.Range(2, 12);
            if (Plus_Script.instance.SP_BOOL[6] == true)
            {
                int RandomToggle = Random.Range(0, 100);
                // SP_VALUE[6] is both the percent chance and the percent bonus. With 20 and a hit,
                // gold 60 becomes 72 and 7 gems become 8, because integer division drops the
                // fraction.
                if (RandomToggle < Plus_Script.instance.SP_VALUE[6])
                {
                    outgold = outgold + ((outgold * Plus_Script.instance.SP_VALUE[6]) / 100);
                    outgem = outgem + ((outgem * Plus_Script.instance.SP_VALUE[6]) / 100);
                    StartCoroutine("WaitEF_Chest_sp_1_2");
                }
            }

            // One roll of 0 to 9 picks a single reward kind: gems 2 in 10, heal potions 2 in 10,
            // potions 1 in 10, soulstones 1 in 10 and gold 4 in 10. The bonus above only changes
            // the gold and gem outcomes.
            switch (Random.Range(0, 10))
            {
                case 0:         //젬
                    DropItem_Gem();
                    break;
                case 1:         //젬
                    DropItem_Gem();
                    break;
                case 2:         //체력 포션
                    DropItem_Heal();
                    break;
                case 3:          //체력포션
                    DropItem_Heal();
                    break;
                case 4:         //포션
                    DropItem_Potion();
                    break;
                case 5:         //소울스톤
                    DropItem_Soulstone();
                    break;
                case 6:         //골드
                    DropItem_Gold();
                    break;
                case 7:         //골드
                    DropItem_Gold();
                    break;
                case 8:         //골드
                    DropItem_Gold();
                    break;
                case 9:         //골드
                    DropItem_Gold();
                    break;
            }
            // This is an independent second roll: with a SP_VALUE[5] percent chance one extra gem
            // drops, whatever the main reward was.
            if (Plus_Script.instance.SP_BOOL[5] == true)
            {
                int RandomToggle = Random.Range(0, 100);
                if (RandomToggle < Plus_Script.instance.SP_VALUE[5])
                {
                    DropItem_Gem_Passive();
                    UIEF_W_Script.instance.Make_Text_Passive(0, 1, DataBaseScript.instance.GetData_Speacial_Name(1, 1));
                }
            }
            Manager_Effect.instance.PlaySfx(5);
            Instantiate(Manager_Effect.instance.EF_ETC[9], transform.position, transform.rotation);
            // Open is set before the visuals are refreshed, so Set_OPEN_UI switches to the opened
            // look.
            Open = true;
            Set_OPEN_UI();
        }
    }

    public void Set_OPEN_UI()
    {
        if (Open == true)
        {
            OB_OPEN.SetActive(true);
            OB_CLOSE.SetActive(false);
        }
        else
        {
            OB_OPEN.SetActive(false);
            OB_CLOSE.SetActive(true);
        }
    }

    void DropItem_Gold()
    {
        // Splits the gold into coin prefabs by place value: 237 gives 2 of Ob_GOLD[2], 3 of
        // Ob_GOLD[1] and 7 of Ob_GOLD[0], which is 12 objects instead of 237. Amounts over 999
        // still go into the hundreds count.
        int gold_100 = outgold / 100;
        int gold_10 = (outgold - (gold_100 * 100)) / 10;
        int gold_1 = outgold - (gold_100 * 100) - (gold_10 * 10);

        for (int i = 0; i < gold_100; i++)
        {
            // Each drop is scattered up to 0.2 units from the chest on x and y, so the objects do
            // not stack exactly.
            Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            Instantiate(InGame_ObjectManager.instance.Ob_GOLD[2], transform.position + RanXY, transform.rotation);
        }

        for (int i = 0; i < gold_10; i++)
        {
            Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            Instantiate(InGame_ObjectManager.instance.Ob_GOLD[1], transform.position + RanXY, transform.rotation);
        }
        for (int i = 0; i < gold_1; i++)
        {
            Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            Instantiate(InGame_ObjectManager.instance.Ob_GOLD[0], transform.position + RanXY, transform.rotation);
        }
    }

    void DropItem_Gem()
    {
        for (int i = 0; i < outgem; i++)
        {
            Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            Instantiate(InGame_ObjectManager.instance.Ob_GEM, transform.position + RanXY, transform.rotation);
        }
    }

    void DropItem_Gem_Passive()
    {
        Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
        Instantiate(InGame_ObjectManager.instance.Ob_GEM, transform.position + RanXY, transform.rotation);
    }

    void DropItem_Heal()
    {
        Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
        Instantiate(InGame_ObjectManager.instance.Ob_HEAL, transform.position + RanXY, transform.rotation);
    }

    void DropItem_Potion()
    {
        // Integer Random.Range excludes the upper bound, so one to five potions drop.
        int RandomCount = Random.Range(1, 6);
        for (int i = 0; i < RandomCount; i++)
        {
            Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            Instantiate(InGame_ObjectManager.instance.Ob_POTION, transform.position + RanXY, transform.rotation);
        }
    }

    void DropItem_Soulstone()
    {
        // One to three soulstones drop.
        int RandomCount = Random.Range(1, 4);
        for (int i = 0; i < RandomCount; i++)
        {
            Vector3 RanXY = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            Instantiate(InGame_ObjectManager.instance.Ob_SOULSTONE, transform.position + RanXY, transform.rotation);
        }
    }


}
