/*
 * Drives the options screen: sound and graphics switches, links, Google Play Games sign-in, cloud
 * save and load, auto-skill switches, banner type and ad-video buttons. Most settings are 0/1 ints
 * in PlayerPrefs. Each button flips its key and then calls the matching SetUI_ method, so the
 * icons always follow the stored value. Start draws every section, then checks the auto-skill
 * purchase, the review URL, the frame rate and a one-time review prompt. Cloud save and load set
 * Game_Script.Popup_State to 6. saveend and loadend_error put it back to 0, and loadend reloads
 * the scene instead.
 */
using System.Collections;
using UnityEngine;
using IgaworksUnityAOS;
using Prime31;

public class Game_Script_Option : MonoBehaviour
{
    public static Game_Script_Option instance;

    public string URL_FACEBOOK;
    public string URL_COMMU;
    public string URL_REVIEW;
    public string URL_NAVER;

    public UISprite Sprite_Sound_Icon;
    public UISprite Sprite_Effect_Icon;

    public GameObject OB_BTN_NAVER;
    
    [HideInInspector]
    public string UserName_String;
    public UILabel PlayerName;

    public UISprite Sprite_DamageText;
    public UISprite Sprite_GoldObject;
    public UISprite Sprite_GlowObject;

    public UISprite[] Sprite_Fps;
    public UISprite[] Sprite_SkillAuto;
    public UISprite Sprite_Banner_Ads;
    public UILabel Label_Banner_Ads;

    /// <summary>
    /// Counts the banner switches left for this component. It starts at 4 in Awake, and once it
    /// reaches 0, BTN_ADSBANNER ignores presses.
    /// </summary>
    int ChangeNumb_Banner;

    void Awake()
    {
        instance = this;

        ChangeNumb_Banner = 4;
    }

    void Start()
    {
        CheckBtn();
        SetUI_Sound();
        SetUI_Graphic();
        SetUI_INFOR();
        SetUI_Graphic_banner();
        Set_Auto_Skill_UI();

        // SetUI_INFOR runs again 0.1 s later, so the label picks up a name stored after this first
        // pass.
        StartCoroutine("WaitCheck");

        // Runs after Set_Auto_Skill_UI. Without the purchase it clears the auto-skill keys and
        // redraws, overriding the state drawn above.
        Check_Auto_Buyed();
        SetVip();

        FrameManager.instance.SetFrame();

        Check_Review();
    }
    void Check_Review()
    {
        // Opens UI state 5 once the first dungeon has been cleared. REVIEW is set before the UI
        // opens, so the prompt appears only once per device.
        if (Singleton<DataManager>.Instance.gameData.Dungeon_Clear[0] > 0
            && PlayerPrefs.GetInt("REVIEW") == 0)
        {
            PlayerPrefs.SetInt("REVIEW", 1);

            Game_Script_UI.instance.UI_State_All = 5;
            Game_Script_UI.instance.SETUI();
        }
    }
    void SetVip()
    {
        if(Main_Vip.instance.Vip)//vip
        {
            // Only the first URL of each list is used.
            URL_REVIEW = Main_Vip.instance.URL_REVIEW_VIP[0];
        }
        else
        {
            URL_REVIEW = Main_Vip.instance.URL_REVIEW_N[0];
        }
    }
  
    public void SetUI_INFOR()
    {
        // An empty stored name makes CheckGPC try to fetch one from Play Games. Otherwise the
        // saved name is shown.
        if (Singleton<DataManager>.Instance.gameData.UserName == string.Empty)
        {
            CheckGPC();
        }
        else
        {
            UserName_String = Singleton<DataManager>.Instance.gameData.UserName + "";
        }

        PlayerName.text = "ID : " + UserName_String;
    }
    void CheckGPC()
    {
        // When signed in, the Play Games name is written into the save data and saved, so later
        // calls take the stored-name path. When signed out, "PLAYER" is only shown and not saved,
        // so the next call tries again.
        if (PlayGameServices.isSignedIn())
        {
            var _playerInfo = PlayGameServices.getLocalPlayerInfo();
            Singleton<DataManager>.Instance.gameData.UserName = _playerInfo.name;
            Game_Script.instance.PLAYDATASAVE();
            UserName_String = _playerInfo.name;
        }
        else
        {
            UserName_String = "PLAYER";
        }
    }
    IEnumerator WaitCheck()
    {
        yield return new WaitForSeconds(0.1f);

        SetUI_INFOR();
    }
	void CheckBtn()
	{
		// Language 1 keeps the Naver button. Any other value hides it.
		if(PlayerPrefs.GetInt("Language") == 1)//KOREAN
		{
			
		}else{
			OB_BTN_NAVER.SetActive(false);	
		}
	}

    void tofacebook()
    {
        EffectManager.instance.AudioPlay(0);
        Application.OpenURL(URL_FACEBOOK);
    }
    void tocommu()
    {
        EffectManager.instance.AudioPlay(0);
        Application.OpenURL(URL_COMMU);
    }
    void toreview()
    {
        EffectManager.instance.AudioPlay(0);
        Application.OpenURL(URL_REVIEW);
    }
    void toachieve()
    {
        if (PlayGameServices.isSignedIn())
        {
            PlayGameServices.showAchievements();
        }
        else
        {
            PlayGameServices.authenticate();
        }
        EffectManager.instance.AudioPlay(0);
    }
    void toleader()
    {
        if (PlayGameServices.isSignedIn())
        {
            PlayGameServices.showLeaderboards();
        }
        else
        {
            PlayGameServices.authenticate();
        }
        EffectManager.instance.AudioPlay(0);
    }

    /// <summary>
    /// toexit ends the analytics session first. EXITAPP then logs an event tagged with the current
    /// wave, for example "EXIT_12" for wave 12, and quits 0.1 s later.
    /// </summary>
    void toexit()
    {
        IgaworksUnityPluginAOS.Common.endSession();
        StartCoroutine("EXITAPP");
    }
    IEnumerator EXITAPP()
    {
        IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("EXIT_" + Game_Script.instance.NowWave);

        yield return new WaitForSeconds(0.1f);

        Application.Quit();
    }

    /// <summary>
    /// Stores the language and reloads the Loading scene, so text is set up again from the new
    /// value.
    /// </summary>
    void BTN_LANGUAGE(int i)
    {
        EffectManager.instance.AudioPlay(0);
        PlayerPrefs.SetInt("Language", i);
        Application.LoadLevel("Loading");
    }
    /// <summary>
    /// For bgmoff and effectoff, 0 means on, which includes the default when the key is missing.
    /// </summary>
    void SetUI_Sound()
    {
        if (PlayerPrefs.GetInt("bgmoff") == 0)
        {
            Sprite_Sound_Icon.spriteName = "volume-on";
        }
        else
        {
            Sprite_Sound_Icon.spriteName = "volume-off";
        }
        if (PlayerPrefs.GetInt("effectoff") == 0)
        {
            Sprite_Effect_Icon.spriteName = "on";
        }
        else
        {
            Sprite_Effect_Icon.spriteName = "off";
        }
    }
    /// <summary>
    /// For the Q_ keys, 0 also means on, so every effect is shown by default.
    /// </summary>
    void SetUI_Graphic()
    {
        //damageText
        if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
        {
            Sprite_DamageText.spriteName = "BTN_ON";
        }
        else
        {
            Sprite_DamageText.spriteName = "BTN_OFF";
        }

        //goldObject
        if (PlayerPrefs.GetInt("Q_GOLD") == 0)
        {
            Sprite_GoldObject.spriteName = "BTN_ON";
        }
        else
        {
            Sprite_GoldObject.spriteName = "BTN_OFF";
        }

        //glowObject
        if (PlayerPrefs.GetInt("Q_GLOW") == 0)
        {
            Sprite_GlowObject.spriteName = "BTN_ON";
        }
        else
        {
            Sprite_GlowObject.spriteName = "BTN_OFF";
        }

        //fps
        for(int i = 0 ; i < Sprite_Fps.Length ; i++)
        {
            Sprite_Fps[i].color = Color.white;
        }
        // The stored fps value indexes Sprite_Fps directly, so it must stay within 0 and
        // Sprite_Fps.Length - 1. A missing key highlights the first entry.
        Sprite_Fps[PlayerPrefs.GetInt("fps")].color = Color.green;

    }
    /// <summary>
    /// The value is saved before the redraw and before FrameManager applies it.
    /// </summary>
    void BTN_toFPS(int numb_)
    {
        PlayerPrefs.SetInt("fps", numb_);
        EffectManager.instance.AudioPlay(0);
        SetUI_Graphic();
        FrameManager.instance.SetFrame();
    }
    /// <summary>
    /// Only the stored flag changes here. BTN_BGM below also starts or stops the music at once.
    /// </summary>
    void BTN_EFFECT()
    {
        if (PlayerPrefs.GetInt("effectoff") == 0)
            PlayerPrefs.SetInt("effectoff", 1);
        else
            PlayerPrefs.SetInt("effectoff", 0);

        EffectManager.instance.AudioPlay(0);
        SetUI_Sound();
    }
    void BTN_BGM()
    {
        if (PlayerPrefs.GetInt("bgmoff") == 0)
        {
            PlayerPrefs.SetInt("bgmoff", 1);
            InGameBgm.instance.OFFBGM();
        }
        else
        {
            PlayerPrefs.SetInt("bgmoff", 0);
            InGameBgm.instance.ONBGM();
        }
        EffectManager.instance.AudioPlay(0);
        SetUI_Sound();
    }
        
    void BTN_DAMAGE_TEXT()
    {
        if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
            PlayerPrefs.SetInt("Q_TEXTIMG", 1);
        else
            PlayerPrefs.SetInt("Q_TEXTIMG", 0);

        EffectManager.instance.AudioPlay(0);
        SetUI_Graphic();
    }
    void BTN_GOLD_OBJECT()
    {
        if (PlayerPrefs.GetInt("Q_GOLD") == 0)
            PlayerPrefs.SetInt("Q_GOLD", 1);
        else
            PlayerPrefs.SetInt("Q_GOLD", 0);

        EffectManager.instance.AudioPlay(0);
        SetUI_Graphic();
    }
    void BTN_GLOW_OBJECT()
    {
        if (PlayerPrefs.GetInt("Q_GLOW") == 0)
            PlayerPrefs.SetInt("Q_GLOW", 1);
        else
            PlayerPrefs.SetInt("Q_GLOW", 0);

        EffectManager.instance.AudioPlay(0);
        SetUI_Graphic();
    }
    /// <summary>
    /// Copies one master "sound" value into both bgmoff and effectoff, then has InGameBgm apply it.
    /// </summary>
    void SetSoundSprite()
    {
        if (PlayerPrefs.GetInt("sound") == 0)//ON
        {
            Sprite_Sound_Icon.spriteName = "volumeon";
            PlayerPrefs.SetInt("bgmoff", 0);
            PlayerPrefs.SetInt("effectoff", 0);

            InGameBgm.instance.SetBgm();
        }
        else//OFF
        {
            Sprite_Sound_Icon.spriteName = "volumeoff";
            PlayerPrefs.SetInt("bgmoff", 1);
            PlayerPrefs.SetInt("effectoff", 1);

            InGameBgm.instance.SetBgm();
        }
    }

    void to_s_save()
    {
        EffectManager.instance.AudioPlay(0);
    }
    void to_s_load()
    {
        EffectManager.instance.AudioPlay(0);
    }
    /// <summary>
    /// When signed in, this saves locally, uploads to the cloud and sets Popup_State to 6 until
    /// saveend resets it. When signed out, it only starts sign-in and the save is not retried.
    /// </summary>
    void tosave()
    {
        EffectManager.instance.AudioPlay(0);
        if (PlayGameServices.isSignedIn())
        {
            Game_Script_UI.instance.tox_charinfor();
            Game_Script.instance.PLAYDATASAVE();
            Singleton<DataManager>.Instance.SaveData_Cloud();
            Game_Script.instance.Popup_State = 6;
        }
        else
        {
            PlayGameServices.authenticate();
        }
    }
    void toload()
    {
        EffectManager.instance.AudioPlay(0);
        if (PlayGameServices.isSignedIn())
        {
            Game_Script_UI.instance.tox_charinfor();
            // Asks Play Games for the snapshot named "USERDATA_GHS". loadend or loadend_error then
            // finishes the request.
            PlayGameServices.loadSnapshot("USERDATA_GHS");
            Game_Script.instance.Popup_State = 6;
        }
        else
        {
            PlayGameServices.authenticate();
        }
    }
    void saveend()
    {
        EffectManager.instance.SystemMessage("Data Save (Complete)", 1);
        Game_Script.instance.Popup_State = 0;
    }

    /// <summary>
    /// Hands the loaded string to DataManager, then reloads the Loading scene so everything is
    /// rebuilt from the loaded data.
    /// </summary>
    void loadend(string getdata_)
    {
        EffectManager.instance.SystemMessage("Data Load (Complete)", 1);
        Singleton<DataManager>.Instance.LoadData_Cloud(getdata_);
        Application.LoadLevel("Loading");
    }
    IEnumerator LoadWaitScene()
    {
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel("Loading");
    }
    void loadend_error()
    {
        EffectManager.instance.SystemMessage("hasDataAvailable", 2);
        Game_Script.instance.Popup_State = 0;
    }
    void tonaver()
    {
        EffectManager.instance.AudioPlay(0);
        Application.OpenURL(URL_NAVER);
    }
    /// <summary>
    /// INAPP[4] == 0 means auto-skill has not been bought. In that case all five auto-skill keys
    /// are forced off and the buttons are dimmed. Once bought, the stored choices are kept.
    /// </summary>
    public void Check_Auto_Buyed()
    {
        if(Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            PlayerPrefs.SetInt("SKILL_AUTO_1", 0);
            PlayerPrefs.SetInt("SKILL_AUTO_2", 0);
            PlayerPrefs.SetInt("SKILL_AUTO_3", 0);
            PlayerPrefs.SetInt("SKILL_AUTO_4", 0);
            PlayerPrefs.SetInt("SKILL_AUTO_5", 0);

            Sprite_SkillAuto[0].alpha = 0.3f;
            Sprite_SkillAuto[1].alpha = 0.3f;
            Sprite_SkillAuto[2].alpha = 0.3f;
            Sprite_SkillAuto[3].alpha = 0.3f;
            Sprite_SkillAuto[4].alpha = 0.3f;

            Set_Auto_Skill_UI();
        }
        else
        {
            Sprite_SkillAuto[0].alpha = 1;
            Sprite_SkillAuto[1].alpha = 1;
            Sprite_SkillAuto[2].alpha = 1;
            Sprite_SkillAuto[3].alpha = 1;
            Sprite_SkillAuto[4].alpha = 1;
        }
    }
    /// <summary>
    /// Taps are ignored until auto-skill is bought. Values 0–4 flip SKILL_AUTO_1 to SKILL_AUTO_5,
    /// and any other value only redraws and plays the click.
    /// </summary>
    void autoskill(int skillnumb)
    {
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] != 0)
        {
            switch (skillnumb)
            {
                case 0:
                    if (PlayerPrefs.GetInt("SKILL_AUTO_1") == 0)
                        PlayerPrefs.SetInt("SKILL_AUTO_1", 1);
                    else
                        PlayerPrefs.SetInt("SKILL_AUTO_1", 0);
                    break;
                case 1:
                    if (PlayerPrefs.GetInt("SKILL_AUTO_2") == 0)
                        PlayerPrefs.SetInt("SKILL_AUTO_2", 1);
                    else
                        PlayerPrefs.SetInt("SKILL_AUTO_2", 0);
                    break;
                case 2:
                    if (PlayerPrefs.GetInt("SKILL_AUTO_3") == 0)
                        PlayerPrefs.SetInt("SKILL_AUTO_3", 1);
                    else
                        PlayerPrefs.SetInt("SKILL_AUTO_3", 0);
                    break;
                case 3:
                    if (PlayerPrefs.GetInt("SKILL_AUTO_4") == 0)
                        PlayerPrefs.SetInt("SKILL_AUTO_4", 1);
                    else
                        PlayerPrefs.SetInt("SKILL_AUTO_4", 0);
                    break;
                case 4:
                    if (PlayerPrefs.GetInt("SKILL_AUTO_5") == 0)
                        PlayerPrefs.SetInt("SKILL_AUTO_5", 1);
                    else
                        PlayerPrefs.SetInt("SKILL_AUTO_5", 0);
                    break;
            }
            Set_Auto_Skill_UI();
            EffectManager.instance.AudioPlay(0);
        }
    }
    /// <summary>
    /// Any nonzero stored value shows as on.
    /// </summary>
    void Set_Auto_Skill_UI()
    {
        if (PlayerPrefs.GetInt("SKILL_AUTO_1") == 0)
            Sprite_SkillAuto[0].spriteName = "BTN_OFF";
        else
            Sprite_SkillAuto[0].spriteName = "BTN_ON";

        if (PlayerPrefs.GetInt("SKILL_AUTO_2") == 0)
            Sprite_SkillAuto[1].spriteName = "BTN_OFF";
        else
            Sprite_SkillAuto[1].spriteName = "BTN_ON";

        if (PlayerPrefs.GetInt("SKILL_AUTO_3") == 0)
            Sprite_SkillAuto[2].spriteName = "BTN_OFF";
        else
            Sprite_SkillAuto[2].spriteName = "BTN_ON";

        if (PlayerPrefs.GetInt("SKILL_AUTO_4") == 0)
            Sprite_SkillAuto[3].spriteName = "BTN_OFF";
        else
            Sprite_SkillAuto[3].spriteName = "BTN_ON";

        if (PlayerPrefs.GetInt("SKILL_AUTO_5") == 0)
            Sprite_SkillAuto[4].spriteName = "BTN_OFF";
        else
            Sprite_SkillAuto[4].spriteName = "BTN_ON";
    }
    /// <summary>
    /// The counter drops before the flip, so at most four changes take effect per component
    /// lifetime.
    /// </summary>
    void BTN_ADSBANNER()
    {
        if(ChangeNumb_Banner > 0)
        {
            ChangeNumb_Banner--;

            if (PlayerPrefs.GetInt("ADS_BANNER") == 0)
                PlayerPrefs.SetInt("ADS_BANNER", 1);
            else
                PlayerPrefs.SetInt("ADS_BANNER", 0);

            EffectManager.instance.AudioPlay(0);
            SetUI_Graphic_banner();
        }        
    }
    void SetUI_Graphic_banner()
    {
        if (PlayerPrefs.GetInt("ADS_BANNER") == 0)
        {
            Sprite_Banner_Ads.color = Color.green;
            Label_Banner_Ads.text = "TYPE 1";
        }
        else
        {
            Sprite_Banner_Ads.color = Color.red;
            Label_Banner_Ads.text = "TYPE 2";
        }

        // Every redraw, including the first one in Start, also calls FullAD_Ingame's
        // BannerMake_Destory.
        FullAD_Ingame.instance.BannerMake_Destory();
    }



    /// <summary>
    /// Each video button plays the click sound, then passes the request to UnityAds_Cymelix.
    /// </summary>
    public void view_soulstone()
    {
        EffectManager.instance.AudioPlay(0);
        UnityAds_Cymelix.instance.view_soulstone();
    }
    public void ViewViedeo_gold()
    {
        EffectManager.instance.AudioPlay(0);
        UnityAds_Cymelix.instance.ViewViedeo();
    }
    public void ViewViedeo_gem()
    {
        EffectManager.instance.AudioPlay(0);
        UnityAds_Cymelix.instance.ViewViedeo_gem();
    }
    public void ViewVideo_dstone()
    {
        EffectManager.instance.AudioPlay(0);
        UnityAds_Cymelix.instance.ViewViedeo_Dstone();
    }

}
