/*
 * This is the inverse of the VIP toggle: on Start it hides every listed object when the shared
 * Main_Vip instance has Vip set, and shows them otherwise.
 */
using UnityEngine;

public class Vip_DeActive : MonoBehaviour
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
                Deactive_Ob[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < Deactive_Ob.Length; i++)
            {
                Deactive_Ob[i].SetActive(true);
            }
        }
    }
}
