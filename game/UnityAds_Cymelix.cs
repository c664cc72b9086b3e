/*
 * Shows Unity Ads rewarded videos and grants in-game rewards when one finishes. Most public reward
 * methods follow the same pattern. If gameData.INAPP[4] is zero, they show an ad and call the
 * matching _end method only from the result callback. Otherwise they skip the ad and call the _end
 * method at once. Every _end method bumps Game_Script.instance.Q_VIEWVIDEO, plays sound 1 and
 * hands the reward to another game script. Initialize in Start has to run before any ad can become
 * ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds_Cymelix : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is already set when other scripts' Start methods run.
    /// </summary>
    public static UnityAds_Cymelix instance;

    /// <summary>
    /// Unity Ads game id passed to Initialize. On a VIP build, Start overwrites it with AD_ID_VIP.
    /// </summary>
    public string AD_ID;
    public string AD_ID_VIP;
    public string AD_ID_IOS;
    public string AD_ID_IOS_VIP;


    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // Main_Vip.instance has to exist when this runs. The swap happens before Initialize, so
        // the VIP id is the one registered.
        if (Main_Vip.instance.Vip == true)
            AD_ID = AD_ID_VIP;
        // The second argument is test mode, and it is left off.
        Advertisement.Initialize(AD_ID, false);
    }

    public void view_soulstone()
    {
        // When INAPP[4] is zero, the reward waits for a finished ad. Any other value grants it
        // without showing one.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            // If no ad is ready, the call returns and nothing is granted, so the button can simply
            // be pressed again later.
            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                // The callback runs after the ad closes. Only a Finished result grants the reward,
                // so a skipped or failed ad gives nothing.
                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        view_soulstone_end();
                    };
                };

                Advertisement.Show(null, options);

            }
        }
        else
        {
            // Counts rewards granted without an ad. GetInt returns 0 for a missing key, so the
            // first such grant stores 1.
            PlayerPrefs.SetInt("ADSFREE", PlayerPrefs.GetInt("ADSFREE") + 1);
            view_soulstone_end();
        }
    }

    public void view_soulstone_end()
    {
        // Q_VIEWVIDEO counts every granted video reward, whether or not an ad was actually shown.
        Game_Script.instance.Q_VIEWVIDEO++;
        Game_Script_UI.instance.ViewEnd_soulstone();


        //버프 효과에 출력 해주기

        Buff_Script.instance.ViewAds(7);

    }



    // 골드 무료로 얻기

    public void ViewViedeo()
    {
        // Same show-or-skip pattern as view_soulstone, ending in ViewViedeo_end.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        ViewViedeo_end();
                    };
                };

                Advertisement.Show(null, options);

            }
        }
        else
        {
            PlayerPrefs.SetInt("ADSFREE", PlayerPrefs.GetInt("ADSFREE") + 1);
            ViewViedeo_end();
        }
    }

    /// <summary>
    /// The gold comes from DataBaseScript.GetGold_UnityAds, the same call UADS_Label displays, so
    /// the label and the grant agree as long as that value holds. PLAYDATASAVE runs right after the
    /// addition so the new total is stored.
    /// </summary>
    public void ViewViedeo_end()
    {
        Game_Script.instance.Q_VIEWVIDEO++;

        int AddGold = DataBaseScript.instance.GetGold_UnityAds();

        Game_Script.instance.GOLD += AddGold;
        Game_Script.instance.PLAYDATASAVE();
        EffectManager.instance.AudioPlay(1);
        EffectManager.instance.SystemMessage("+" + AddGold + " " + DataTableManager.Instance.GetLanguageData(78), 10);

        //무료골드 얻기
        Buff_Script.instance.ViewAds(5);
    }


    /// <summary>
    /// Gem variant of the same pattern, ending in ViewViedeo_gem_end.
    /// </summary>
    public void ViewViedeo_gem()
    {
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        ViewViedeo_gem_end();
                    };
                };

                Advertisement.Show(null, options);

            }
        }
        else
        {
            PlayerPrefs.SetInt("ADSFREE", PlayerPrefs.GetInt("ADSFREE") + 1);
            ViewViedeo_gem_end();
        }
    }

    public void ViewViedeo_gem_end()
    {
        Game_Script.instance.Q_VIEWVIDEO++;

        // The 10 granted here and the 10 in the message text are separate literals, so both have
        // to change together.
        Game_Script.instance.GetGem_InGame(10);
        EffectManager.instance.AudioPlay(1);
        EffectManager.instance.SystemMessage("+" + 10 + " " + DataTableManager.Instance.GetLanguageData(79), 9);

        Buff_Script.instance.ViewAds(4);
    }

    /// <summary>
    /// Unlike the other rewards, this one has no INAPP[4] bypass and no ADSFREE count. The buff is
    /// granted only after a finished ad, and nothing happens when no ad is ready.
    /// </summary>
    public void ViewViedeo_Buff(int b_numb)
    {
        if (Advertisement.IsReady())
        {
            var options = new ShowOptions();

            // The lambda captures b_numb, so the buff chosen at the call reaches
            // ViewViedeo_Buff_end after the ad closes. For example, ViewViedeo_Buff(2) ends in
            // BuffOn(2).
            options.resultCallback = result =>
            {
            if (result.ToString() == "Finished")
                    {
                        ViewViedeo_Buff_end(b_numb);
                    };
                 };

            Advertisement.Show(null, options);
        }
    }

    public void ViewViedeo_Buff_end(int b_numb)
    {
        Game_Script.instance.Q_VIEWVIDEO++;
        EffectManager.instance.AudioPlay(1);

        //값 변경 시켜주기
        Buff_Script.instance.BuffOn(b_numb);
    }

    /// 물약 지급
    public void ViewViedeo_Potion()
    {
        // Potion reward with the usual show-or-skip branch. ViewViedeo_Potion_end then grants 5
        // potions through Potion_Script.GetPotion and passes 6 to ViewAds.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        ViewViedeo_Potion_end();
                    };
                };

                Advertisement.Show(null, options);

            }
        }
        else
        {
            PlayerPrefs.SetInt("ADSFREE", PlayerPrefs.GetInt("ADSFREE") + 1);
            ViewViedeo_Potion_end();
        }
    }

    public void ViewViedeo_Potion_end()
    {
        Game_Script.instance.Q_VIEWVIDEO++;
        EffectManager.instance.AudioPlay(1);
        Potion_Script.instance.GetPotion(5);

        //버프 효과에 출력 해주기
        Buff_Script.instance.ViewAds(6);
    }


    public void ViewViedeo_Dstone()
    {
        // Raid ticket reward. ViewViedeo_Dstone_end passes 8 to ViewAds and then grants 2 tickets
        // through GetRaid_Ticket.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        ViewViedeo_Dstone_end();
                    };
                };

                Advertisement.Show(null, options);

            }
        }
        else
        {
            PlayerPrefs.SetInt("ADSFREE", PlayerPrefs.GetInt("ADSFREE") + 1);
            ViewViedeo_Dstone_end();
        }
    }

    public void ViewViedeo_Dstone_end()
    {
        Game_Script.instance.Q_VIEWVIDEO++;
        EffectManager.instance.AudioPlay(1);

        //레이드 티켓 주가
        Buff_Script.instance.ViewAds(8);


        Game_Script.instance.GetRaid_Ticket(2);
    }

    // Key 얻기 -> 무료로 얻기
    public void ViewViedeo_Key()
    {
        // Key reward. The end method hands the whole grant to Game_Script.rebirth_unityads.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        ViewViedeo_Key_end();
                    };
                };

                Advertisement.Show(null, options);

            }
        }
        else
        {
            PlayerPrefs.SetInt("ADSFREE", PlayerPrefs.GetInt("ADSFREE") + 1);
            ViewViedeo_Key_end();
        }
    }

    public void ViewViedeo_Key_end()
    {
        Game_Script.instance.Q_VIEWVIDEO++;
        EffectManager.instance.AudioPlay(1);
        Game_Script.instance.rebirth_unityads();
    }

    // 보스전 2배 코드
    public void ViewViedeo_2x_boss()
    {
        // Boss doubling reward. Its skip branch calls the end method directly without adding to
        // ADSFREE, unlike the gold, gem, potion, soulstone, ticket and key paths.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        ViewViedeo_2x_boss_end();
                    };
                };

                Advertisement.Show(null, options);

            }
        }
    else
        {
            ViewViedeo_2x_boss_end();
        }
    }

    public void ViewViedeo_2x_boss_end()
    {
        Game_Script.instance.Q_VIEWVIDEO++;
        EffectManager.instance.AudioPlay(1);
        // Gamescript_Boss.instance has to be set when this runs, otherwise the call throws.
        Gamescript_Boss.instance.to2x_end();
    }

    // 퀘스트 보상 지급
    public void ViewViedeo_Quest(int Q_numb)
    {
        // Quest reward, following the same pattern as the boss path with no ADSFREE count. The
        // callback captures Q_numb and passes it to Quest_End_VideoView.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {

            if (Advertisement.IsReady())
            {

                var options = new ShowOptions();

                options.resultCallback = result =>
                {

                    if (result.ToString() == "Finished")
                    {
                        ViewViedeo_Quest_end(Q_numb);
                    };
                };

                Advertisement.Show(null, options);

            }
        }
        else
        {
            ViewViedeo_Quest_end(Q_numb);
        }
    }

    // 퀘스트 지급
    public void ViewViedeo_Quest_end(int Q_numb)
    {
        Game_Script.instance.Q_VIEWVIDEO++;
        EffectManager.instance.AudioPlay(1);

        Quest_Script.instance.Quest_End_VideoView(Q_numb);

    }


}
