/*
 * Each frame, pressing Escape (the Android back key) plays sound 0 and loads BackScene.
 */
using UnityEngine;

public class ToBackBtn : MonoBehaviour
{

    public string BackScene;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            EffectManager.instance.AudioPlay(0);
            Application.LoadLevel(BackScene);
        }
    }
}
