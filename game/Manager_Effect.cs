/*
 * Holds effect prefab arrays and plays effect sounds through a static instance set in Awake.
 * PlayerPrefs "effectoff" reads 0 when unset, so sound plays by default.
 */
using UnityEngine;


public class Manager_Effect : MonoBehaviour
{
    public static Manager_Effect instance;

    public GameObject[] EF_HIT;
    public GameObject[] EF_TEXT;
    public GameObject[] EF_ETC;
    public GameObject[] EF_UI;
    public GameObject[] EF_SKILL_PING;

    public AudioClip[] SFX_EF;


    void Awake()
    {
        instance = this;
    }

    public void PlaySfx(int SFXNUM)
    {
        if (PlayerPrefs.GetInt("effectoff") == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(SFX_EF[SFXNUM]);
        }
    }
}
