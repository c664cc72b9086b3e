/*
 * Fills a special-ability result popup with a heading, the ability's name and its description from
 * DataBaseScript.
 */
using UnityEngine;

public class Sp_Popup_ob : MonoBehaviour
{
    public UILabel Label_Top;
    public UILabel Label_Skill_Name;
    public UILabel Label_Skill_Text;


    void Start()
    {
    }


    void SetUI_SP(int[] getint_)
    {
        // getint_ must hold four values in order: type, index, result code and level.
        int Type_ = getint_[0];
        int Numb = getint_[1];
        int Gotcha_Numb = getint_[2];
        int LvNumb = getint_[3];
        string LV_STRING = string.Empty;

        // Code 1 alone appends the level, as in " LV.3"; codes other than 0 to 2 leave the heading
        // unchanged.
        switch (Gotcha_Numb)
        {
            case 0:
                Label_Top.text = "UNLOCK";
                break;
            case 1:
                Label_Top.text = "LEVEL UP";
                LV_STRING = " LV." + LvNumb;
                break;
            case 2:
                Label_Top.text = "FAIL";
                break;
        }

        Label_Skill_Name.text = "" + DataBaseScript.instance.GetData_Speacial_Name(Type_, Numb) + LV_STRING;
        Label_Skill_Text.text = "" + DataBaseScript.instance.GetData_Speacial_Text(Type_, Numb);
        
    }


    void Update()
    {

    }
}
