/*
 * On an NGUI click, plays sound 0 and loads the scene named NEXTSCENE.
 */
using UnityEngine;

public class Button_ToScene : MonoBehaviour
{

    public string NEXTSCENE;

    void OnClick()// NGUI
    {
        EffectManager.instance.AudioPlay(0);
        Application.LoadLevel(NEXTSCENE);
    }
}
