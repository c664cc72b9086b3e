/*
 * Fills thirteen labels with the percentage bonuses held on Game_Script_Artipact each time the
 * object is enabled, so reopening the panel shows current values.
 */
using UnityEngine;

public class Infor_Ability : MonoBehaviour
{

    public UILabel[] Label_Infor;

    // Use this for initialization
    void OnEnable()
    {
        // Label_Infor needs at least 13 entries, and its index order must match the stat order
        // below.
        Label_Infor[0].text = "+" + Game_Script_Artipact.instance.AddDam + "%";
        Label_Infor[1].text = "+" + Game_Script_Artipact.instance.AddHp + "%";
        Label_Infor[2].text = "+" + Game_Script_Artipact.instance.AddAS + "%";
        Label_Infor[3].text = "+" + Game_Script_Artipact.instance.TimeSpeed + "%";
        Label_Infor[4].text = "+" + Game_Script_Artipact.instance.Persent_Critical + "%";
        Label_Infor[5].text = "+" + Game_Script_Artipact.instance.Damage_Critical + "%";
        Label_Infor[6].text = "+" + Game_Script_Artipact.instance.Persent_Critical_magic + "%";
        Label_Infor[7].text = "+" + Game_Script_Artipact.instance.Damage_Critical_magic + "%";
        Label_Infor[8].text = "+" + Game_Script_Artipact.instance.AddSDAM + "%";
        // AddCT is the only value shown with a minus sign; every other label gets a plus.
        Label_Infor[9].text = "-" + Game_Script_Artipact.instance.AddCT + "%";
        Label_Infor[10].text = "+" + Game_Script_Artipact.instance.GetGoldPlus + "%";
        Label_Infor[11].text = "+" + Game_Script_Artipact.instance.Addkey + "%";
        Label_Infor[12].text = "+" + Game_Script_Artipact.instance.ReduceUP + "%";
    }
}
