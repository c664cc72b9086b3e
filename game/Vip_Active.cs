/*
 * On Start, turns every listed object on when the shared Main_Vip instance has Vip set, and off
 * otherwise. Main_Vip.instance must already be assigned.
 */
using UnityEngine;

public class Vip_Active : MonoBehaviour
{
    public GameObject[] Deactive_Ob;

    void Start()
    {
        Vip_Active_All();
    }

    private void Vip_Active_All()
    {
        if (Main_Vip.instance.Vip)
        {
            for (int i = 0; i < Deactive_Ob.Length; i++)
            {
                Deactive_Ob[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < Deactive_Ob.Length; i++)
            {
                Deactive_Ob[i].SetActive(false);
            }
        }
    }
}
