/*
 * Spawns UI feedback effects at the pointer and passive text pop-ups at hero anchor points, and
 * plays effect and skill sounds, all reached through a static instance set in Awake.
 */
using UnityEngine;

public class UIEF_W_Script : MonoBehaviour
{
    public static UIEF_W_Script instance;
    public GameObject POS_UP;
    public GameObject POS_EFFECT;
    public GameObject[] POS_EFFECT_PASSIVE;
    public GameObject[] UI_EFFECT;
    public AudioClip[] SFX_EF;
    public AudioClip[] SFX_SKILL;


    void Awake()
    {
        instance = this;
    }

    public void Make_UI_Effect(int efnum_)
    {
        // POS_EFFECT is moved to the pointer in world space first, so the new effect can be zeroed
        // under it.
        Vector3 ScreenXY = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
        POS_EFFECT.transform.position = ScreenXY;
        GameObject newefgame_ob = Instantiate(UI_EFFECT[efnum_]) as GameObject;
        newefgame_ob.transform.parent = POS_EFFECT.transform;
        newefgame_ob.transform.localPosition = new Vector3(0.0f, 0.0f, 0);
        newefgame_ob.transform.localScale = new Vector3(1f, 1f, 1f);
        // Reparenting to POS_UP keeps the world position by Unity's default, so the effect stays
        // at the pointer but lives under POS_UP.
        newefgame_ob.transform.parent = POS_UP.transform;
    }

    public void Make_Text_Passive(int textnumb_, int heronumbe_, string data_string_)
    {
        // PlayerPrefs "Q_TEXTIMG" reads 0 when unset, so pop-ups show unless it has been set
        // nonzero; heronumbe_ picks the POS_EFFECT_PASSIVE anchor.
        if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
        {
            GameObject Text_Passive_Ob = Instantiate(EffectManager.instance.System_Text_Passive[textnumb_]) as GameObject;
            Text_Passive_Ob.transform.parent = POS_EFFECT_PASSIVE[heronumbe_].transform;
            // RequireReceiver makes Unity log an error if the prefab has no SetText method.
            Text_Passive_Ob.SendMessage("SetText", data_string_, SendMessageOptions.RequireReceiver);
            Text_Passive_Ob.transform.localPosition = new Vector3(0.0f, 0.0f, 0);
            Text_Passive_Ob.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Same body as Make_Text_Passive.
    /// </summary>
    public void Make_Text_Passive_Boss(int textnumb_, int heronumbe_, string data_string_)
    {
        if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
        {
            GameObject Text_Passive_Ob = Instantiate(EffectManager.instance.System_Text_Passive[textnumb_]) as GameObject;
            Text_Passive_Ob.transform.parent = POS_EFFECT_PASSIVE[heronumbe_].transform;
            Text_Passive_Ob.SendMessage("SetText", data_string_, SendMessageOptions.RequireReceiver);
            Text_Passive_Ob.transform.localPosition = new Vector3(0.0f, 0.0f, 0);
            Text_Passive_Ob.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    public void PlaySfx(int SFXNUM)
    {
        if (PlayerPrefs.GetInt("effectoff") == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(SFX_EF[SFXNUM]);
        }
    }

    /// <summary>
    /// Like PlaySfx, but picks the clip from SFX_SKILL.
    /// </summary>
    public void PlaySfx_Skill(int SFXNUM)
    {
        if (PlayerPrefs.GetInt("effectoff") == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(SFX_SKILL[SFXNUM]);
        }
    }
}
