/*
 * Keeps the buff timers and the raid-ticket refill timer running across scenes. On Start it loads
 * both from saved game data, then subtracts the real time passed since the last pause from the
 * raid timer. Each frame it counts down running buffs and ends them at zero, and while tickets are
 * below the cap it grants one ticket each time the raid timer runs out.
 */
using UnityEngine;

public class DataStreamManager : MonoBehaviour {

    public static DataStreamManager instance;

    public float[] TimeBuff = new float[20];
    public bool[] BuffBool = new bool[20];

    public float Time_raid_T;
    public bool raid_T_Bool;

    System.TimeSpan Time_Diffence;

    // Use this for initialization
    void Awake ()
    {
        instance = this;
    }

    void Start()
    {
        GetFirstData();
        GetBuffData();

        GetTimeDiff();
    }
    
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Debug.Log("TIME:" + System.DateTime.Now);
            // Saved as DateTime.Now text and parsed back in GetTimeDiff; only the raid timer gets
            // this offline catch-up, the buff timers do not.
            PlayerPrefs.SetString("TIME_SAVE", "" + System.DateTime.Now);
        }
        else
        {
            GetTimeDiff();
        }
    }

    void GetTimeDiff()
    {
        // With no saved time the default is now, so the difference is about zero and nothing is
        // subtracted.
        Time_Diffence = System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("TIME_SAVE", "" + System.DateTime.Now));
        if ((int)Time_Diffence.TotalSeconds > 1)
        {
            AddedRaidTime((int)Time_Diffence.TotalSeconds);
        }
    }

    void GetFirstData()
    {
        for (int i = 0; i < TimeBuff.Length; i++)
        {
            TimeBuff[i] = Singleton<DataManager>.Instance.gameData.BuffTime[i];
            if (TimeBuff[i] > 0)
            {
                BuffBool[i] = true;
            }
            else
            {
                BuffBool[i] = false;
            }
        }
        Time_raid_T = Singleton<DataManager>.Instance.gameData.RaidTime;

        // Without INAPP[4], slots 4 to 7 are cleared on every load, so any saved time in them is
        // dropped.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            TimeBuff[4] = 0;
            TimeBuff[5] = 0;
            TimeBuff[6] = 0;
            TimeBuff[7] = 0;

            BuffBool[4] = false;
            BuffBool[5] = false;
            BuffBool[6] = false;
            BuffBool[7] = false;
        }
    }

    void GetBuffData()
    {
        for (int i = 0; i < 20; i++)
        {
            if (TimeBuff[i] > 0f)
                BuffBool[i] = true;
        }
    }

    // Update is called once per frame
    void Update ()
    {
        StreamTime();
	}

    public void AddedRaidTime(int AddedTime_)
    {
        Time_raid_T -= AddedTime_;
    }

    void StreamTime()
    {
        for (int i = 0; i < TimeBuff.Length; i++)
        {
            if (BuffBool[i])
            {
                if (TimeBuff[i] > 0f)
                {
                    TimeBuff[i] -= Time.deltaTime;
                }
                else if (BuffBool[i])
                {
                    TimeBuff[i] = 0f;
                    BuffBool[i] = false;

                    // Buff_Script is only refreshed in the GamePlay scene.
                    if (Application.loadedLevelName == "GamePlay")
                    {
                        Buff_Script.instance.SetUI();
                    }
                }
            }
        }

        // At most one ticket is granted per frame: with a raid time of 100, a timer left at -250
        // by offline time grants tickets on three frames (-150, -50, 50) unless the cap is reached
        // first.
        if(Singleton<DataManager>.Instance.gameData.RaidTicket < DataBaseScript.instance.Max_Raid_Ticket())
        {
            if (Time_raid_T > 0f)
            {
                Time_raid_T -= Time.deltaTime;
            }
            else
            {
                Time_raid_T += DataBaseScript.instance.RAID_TIME;
                if (Application.loadedLevelName == "GamePlay")
                {
                    // In GamePlay the ticket goes through Game_Script and its save; elsewhere it
                    // goes straight into gameData and DataManager.SaveData.
                    Game_Script.instance.RAIDTICKET += 1;
                    Game_Script.instance.PLAYDATASAVE();
                }
                else
                {
                    Singleton<DataManager>.Instance.gameData.RaidTicket += 1;
                    Singleton<DataManager>.Instance.SaveData();
                }
            }
        }
        else if (Time_raid_T < 0f)
        {
            // At the cap a negative timer is clamped to 0, so the first frame below the cap grants
            // a ticket at once and restarts the period.
            Time_raid_T = 0f;
        }
    }
}
