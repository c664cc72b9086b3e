/*
 * Shows a number of up to three digits, with one digit sprite per renderer and the ones digit
 * first.
 */
using UnityEngine;

public class Lv_Text : MonoBehaviour
{
    public SpriteRenderer[] NumberRender;
    public Sprite[] Sprite;

    /// <summary>
    /// Example: 47 gives ones 7, tens 4 and hundreds 0; its string length of 2 shows renderers 0
    /// and 1 and hides 2. Sprite must hold ten digit sprites in order 0 to 9.
    /// </summary>
    public void SetTextData(int GetNumber)
    {
        int GetNumberOne;
        int GetNumberTwo;
        int GetNumberThree;

        GetNumberOne = GetNumber % 10;
        GetNumberTwo = GetNumber / 10 % 10;
        GetNumberThree = GetNumber / 100 % 10;

        switch (GetNumber.ToString().Length)
        {
            case 1:
                NumberRender[0].gameObject.SetActive(true);
                NumberRender[1].gameObject.SetActive(false);
                NumberRender[2].gameObject.SetActive(false);
                break;
            case 2:
                NumberRender[0].gameObject.SetActive(true);
                NumberRender[1].gameObject.SetActive(true);
                NumberRender[2].gameObject.SetActive(false);
                break;
            case 3:
                NumberRender[0].gameObject.SetActive(true);
                NumberRender[1].gameObject.SetActive(true);
                NumberRender[2].gameObject.SetActive(true);
                break;
        }


        NumberRender[0].sprite = Sprite[GetNumberOne];
        NumberRender[1].sprite = Sprite[GetNumberTwo];
        NumberRender[2].sprite = Sprite[GetNumberThree];

        // Values above 999 match none of the switch cases and are shown as 999 with all three
        // renderers on.
        if (GetNumber > 999)
        {
            NumberRender[0].gameObject.SetActive(true);
            NumberRender[1].gameObject.SetActive(true);
            NumberRender[2].gameObject.SetActive(true);
            NumberRender[0].sprite = Sprite[9];
            NumberRender[1].sprite = Sprite[9];
            NumberRender[2].sprite = Sprite[9];
        }
    }
}
