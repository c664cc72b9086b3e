/*
 * Sound-only counterpart of Manager_Effect: PlaySfx plays SFX_EF clips unless "effectoff" is
 * nonzero.
 */
using UnityEngine;


public class Manager_Effect2 : MonoBehaviour
{
    public static Manager_Effect2 instance;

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
