/*
 * Presents the timed buffs held by DataStreamManager and starts new ones. Each slot's button is
 * swapped for a lock while that buff runs. About every half second the remaining times are written
 * to labels, idle icons are dimmed, and an in-button red point is shown while any slot is idle.
 * Buffs can be started by an ad reward, directly, by a gem purchase, or with very long timers when
 * INAPP[4] is nonzero; each path writes the timer and flag into DataStreamManager, saves through
 * Game_Script and refreshes the buttons.
 */
using UnityEngine;

public class Buff_Script : MonoBehaviour {

    /// <summary>
    /// Set in Awake; DataStreamManager calls SetUI through it when a buff expires in the GamePlay
    /// scene.
    /// </summary>
    public static Buff_Script instance;

    public GameObject[] BTN_BUFF;
    public GameObject[] BTN_BUFF_LOCK;
    public UILabel[] Label_BUFF_TIME;
    public UISprite[] Sprite_Icon_Buff;

    string GETSTRING_TIME;

    public GameObject RedPoint_;
    public GameObject RedPoint_inbtn;

    bool RedPoint_On;

    float Stream_Time;
    float Time_Repeat = 0.5f;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        SetUI();
    }

    void Update()
    {
        if (Time_Repeat < Stream_Time)
        {
            SetUI_Stream();
            Stream_Time = 0f;
        }
        else
        {
            Stream_Time += Time.deltaTime;
        }
    }

    void SetUI_Stream()
    {
        RedPoint_On = false;

        // The loop length comes from Label_BUFF_TIME, and each index is also read from BuffBool
        // and Sprite_Icon_Buff, which need at least as many entries.
        for (int i = 0; i < Label_BUFF_TIME.Length; i++)
        {
            if (DataStreamManager.instance.BuffBool[i])
            {
                // The remaining seconds are truncated to an int before formatting, so 12.9 seconds
                // shows as 12.
                GETSTRING_TIME = DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.TimeBuff[i]);
                Label_BUFF_TIME[i].text = GETSTRING_TIME;
                Sprite_Icon_Buff[i].alpha = 1f;
            }
            else
            {
                Sprite_Icon_Buff[i].alpha = 0.35f;

                // One idle slot is enough to turn the red point on; it goes off only when every
                // listed slot is running.
                RedPoint_On = true;
            }
        }

        if (RedPoint_On)
        {
            RedPoint_inbtn.SetActive(true);
        }
        else
        {
            RedPoint_inbtn.SetActive(false);
        }
    }

    public void SetUI()
    {
        // Slots 0 to 9 are handled one by one: a running buff hides BTN_BUFF and shows
        // BTN_BUFF_LOCK, and an idle one does the reverse, so both arrays need ten entries.
        if (DataStreamManager.instance.BuffBool[0])
        {
            BTN_BUFF[0].SetActive(false);
            BTN_BUFF_LOCK[0].SetActive(true);

        }
        else
        {
            BTN_BUFF[0].SetActive(true);
            BTN_BUFF_LOCK[0].SetActive(false);
        }
        if (DataStreamManager.instance.BuffBool[1])
        {
            BTN_BUFF[1].SetActive(false);
            BTN_BUFF_LOCK[1].SetActive(true);

        }
        else
        {
            BTN_BUFF[1].SetActive(true);
            BTN_BUFF_LOCK[1].SetActive(false);
        }
        if (DataStreamManager.instance.BuffBool[2])
        {
            BTN_BUFF[2].SetActive(false);
            BTN_BUFF_LOCK[2].SetActive(true);

        }
        else
        {
            BTN_BUFF[2].SetActive(true);
            BTN_BUFF_LOCK[2].SetActive(false);
        }
        if (DataStreamManager.instance.BuffBool[3])
        {
            BTN_BUFF[3].SetActive(false);
            BTN_BUFF_LOCK[3].SetActive(true);

        }
        else
        {
            BTN_BUFF[3].SetActive(true);
            BTN_BUFF_LOCK[3].SetActive(false);
        }
        if (DataStreamManager.instance.BuffBool[4])
        {
            BTN_BUFF[4].SetActive(false);
            BTN_BUFF_LOCK[4].SetActive(true);

        }
        else
        {
            BTN_BUFF[4].SetActive(true);
            BTN_BUFF_LOCK[4].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[5])
        {
            BTN_BUFF[5].SetActive(false);
            BTN_BUFF_LOCK[5].SetActive(true);

        }
        else
        {
            BTN_BUFF[5].SetActive(true);
            BTN_BUFF_LOCK[5].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[6])
        {
            BTN_BUFF[6].SetActive(false);
            BTN_BUFF_LOCK[6].SetActive(true);

        }
        else
        {
            BTN_BUFF[6].SetActive(true);
            BTN_BUFF_LOCK[6].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[7])
        {
            BTN_BUFF[7].SetActive(false);
            BTN_BUFF_LOCK[7].SetActive(true);

        }
        else
        {
            BTN_BUFF[7].SetActive(true);
            BTN_BUFF_LOCK[7].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[8])
        {
            BTN_BUFF[8].SetActive(false);
            BTN_BUFF_LOCK[8].SetActive(true);

        }
        else
        {
            BTN_BUFF[8].SetActive(true);
            BTN_BUFF_LOCK[8].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[9])
        {
            BTN_BUFF[9].SetActive(false);
            BTN_BUFF_LOCK[9].SetActive(true);

        }
        else
        {
            BTN_BUFF[9].SetActive(true);
            BTN_BUFF_LOCK[9].SetActive(false);
        }


    }

    /// <summary>
    /// Grants 300 seconds on any slot and, unlike BuffOn, plays no sound.
    /// </summary>
    public void ViewAds(int Ads_Numb)
    {
        DataStreamManager.instance.TimeBuff[Ads_Numb] = 300f;
        DataStreamManager.instance.BuffBool[Ads_Numb] = true;

        Game_Script.instance.PLAYDATASAVE();

        SetUI();
    }

    public void BuffOn(int b_numb_)
    {
        DataStreamManager.instance.TimeBuff[b_numb_] = 300f;
        // Slot 9 gets twice the time of the others, 600 seconds instead of 300.
        if(b_numb_ == 9)
        {
            DataStreamManager.instance.TimeBuff[b_numb_] = 600f;
        }
        DataStreamManager.instance.BuffBool[b_numb_] = true;

        Game_Script.instance.PLAYDATASAVE();

        SetUI();
        EffectManager.instance.AudioPlay(1);
    }
    
    public void BuffOn_Unlimit(int b_numb_)
    {
        // Works like BuffOn but a hundred times longer: 30000 seconds, or 60000 for slot 9.
        DataStreamManager.instance.TimeBuff[b_numb_] = 30000f;
        if (b_numb_ == 9)
        {
            DataStreamManager.instance.TimeBuff[b_numb_] = 60000f;
        }
        DataStreamManager.instance.BuffBool[b_numb_] = true;

        Game_Script.instance.PLAYDATASAVE();

        SetUI();
        EffectManager.instance.AudioPlay(1);
    }

    void tobuff(int b_numb_)
    {
        // With INAPP[4] at 0 the buff waits on a video through UnityAds_Cymelix; otherwise it
        // starts at once with the long timer.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            UnityAds_Cymelix.instance.ViewViedeo_Buff(b_numb_);
        }
        else
        {
            BuffOn_Unlimit(b_numb_);
        }
    }

    void tobuff_gem(int g_numb)
    {
        // Costs 100 GEM for 600 seconds on any slot; with fewer than 100 GEM nothing happens, not
        // even a sound.
        if(Game_Script.instance.GEM >= 100)
        {
            Game_Script.instance.GEM -= 100;

            DataStreamManager.instance.TimeBuff[g_numb] = 600f;
            DataStreamManager.instance.BuffBool[g_numb] = true;

            Game_Script.instance.PLAYDATASAVE();

            SetUI();
            EffectManager.instance.AudioPlay(1);
        }
    }
}
