/*
 * Two seconds after spawning, it plays a heal effect, passes Heal_Persent with mode 4 to
 * CheckAttack_Player, plays a sound and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Item_Heal : MonoBehaviour
{
    public int Heal_Persent;

    // Use this for initialization
    void Start()
    {
        StartCoroutine("WaitHeal");
    }

    IEnumerator WaitHeal()
    {
        yield return new WaitForSeconds(2);
        Instantiate(Manager_Effect.instance.EF_ETC[8], transform.position, transform.rotation);
        Game_Script.instance.CheckAttack_Player(Heal_Persent, 4);
        UIEF_W_Script.instance.PlaySfx(0);
        Destroy(gameObject);
    }
}
