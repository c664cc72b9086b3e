/*
 * Shows the raid-ticket count and the time to the next ticket while UI_State is 2, and starts a
 * dungeon run on request. Each of the five entry methods spends one ticket, writes the dungeon
 * type and number to PlayerPrefs, saves, and loads the Loading_toboss scene; they differ only in
 * the type stored.
 */
using UnityEngine;

public class Dungeon_Script : MonoBehaviour {

    public UILabel Label_Ticket;
    public UILabel Label_Ticket_Time;

    int TimeLast;

    // Use this for initialization
    void Start ()
    {

    }

    void SetUI()
    {
        // The refill timer is truncated to whole seconds before SecondToTime formats it.
        TimeLast = (int)DataStreamManager.instance.Time_raid_T;
        Label_Ticket.text = "" + Game_Script.instance.RAIDTICKET;
        Label_Ticket_Time.text = "" + DataBaseScript.instance.SecondToTime(TimeLast);
    }

    // Update is called once per frame
    void Update ()
    {
	    if(Game_Script_UI.instance.UI_State ==2)
        {
            SetUI();
        }
	}

    void enter_d_1(int d_numb)
    {
        // With no ticket the call does nothing, so RAIDTICKET never goes below zero through these
        // methods.
        if(Game_Script.instance.RAIDTICKET > 0)
        {
            EffectManager.instance.AudioPlay(0);
            Debug.Log("DUNGEON_1 " + d_numb);
            Game_Script.instance.RAIDTICKET--;
            // DUNGEONTYPE is 0 here and 1 to 4 in enter_d_2 to enter_d_5; DUNGEONNUMB is the
            // caller's d_numb.
            PlayerPrefs.SetInt("DUNGEONTYPE",0);
            PlayerPrefs.SetInt("DUNGEONNUMB", d_numb);
            // The save is called before LoadLevel leaves the scene.
            Game_Script.instance.PLAYDATASAVE();
            Application.LoadLevel("Loading_toboss");
        }
    }
    void enter_d_2(int d_numb)
    {
        if (Game_Script.instance.RAIDTICKET > 0)
        {
            EffectManager.instance.AudioPlay(0);
            Debug.Log("DUNGEON_2 " + d_numb);
            Game_Script.instance.RAIDTICKET--;
            PlayerPrefs.SetInt("DUNGEONTYPE", 1);
            PlayerPrefs.SetInt("DUNGEONNUMB", d_numb);
            Game_Script.instance.PLAYDATASAVE();
            Application.LoadLevel("Loading_toboss");
        }
    }
    void enter_d_3(int d_numb)
    {
        if (Game_Script.instance.RAIDTICKET > 0)
        {
            EffectManager.instance.AudioPlay(0);
            Debug.Log("DUNGEON_3 " + d_numb);
            Game_Script.instance.RAIDTICKET--;
            PlayerPrefs.SetInt("DUNGEONTYPE", 2);
            PlayerPrefs.SetInt("DUNGEONNUMB", d_numb);
            Game_Script.instance.PLAYDATASAVE();
            Application.LoadLevel("Loading_toboss");
        }
    }
    void enter_d_4(int d_numb)
    {
        if (Game_Script.instance.RAIDTICKET > 0)
        {
            EffectManager.instance.AudioPlay(0);
            Debug.Log("DUNGEON_4 " + d_numb);
            Game_Script.instance.RAIDTICKET--;
            PlayerPrefs.SetInt("DUNGEONTYPE", 3);
            PlayerPrefs.SetInt("DUNGEONNUMB", d_numb);
            Game_Script.instance.PLAYDATASAVE();
            Application.LoadLevel("Loading_toboss");
        }
    }
    void enter_d_5(int d_numb)
    {
        if (Game_Script.instance.RAIDTICKET > 0)
        {
            EffectManager.instance.AudioPlay(0);
            Debug.Log("DUNGEON_5 " + d_numb);
            Game_Script.instance.RAIDTICKET--;
            PlayerPrefs.SetInt("DUNGEONTYPE", 4);
            PlayerPrefs.SetInt("DUNGEONNUMB", d_numb);
            Game_Script.instance.PLAYDATASAVE();
            Application.LoadLevel("Loading_toboss");
        }
    }
}
