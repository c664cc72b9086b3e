/*
 * Sets one NGUI label's text from a given string.
 */
using UnityEngine;

public class Label_Passive_Speacial : MonoBehaviour
{
    public UILabel Label_This;

    public void SetText(string text_)
    {
        Label_This.text = "" + text_;
    }
}
