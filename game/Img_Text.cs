/*
 * Shows a score with six digit renderers, index 0 being the ones place. Up to six digits appear
 * directly with unused high places hidden. Seven to nine digits appear as thousands with the sign
 * object on. Longer values show six nines. Sprite is indexed by digit value.
 */
using UnityEngine;

public class Img_Text : MonoBehaviour
{
    public SpriteRenderer[] NumberRender;
    public Sprite[] Sprite;
    public GameObject OB_K;

    public void SetTextData(int GetNumber)
    {        
        OB_K.SetActive(false);
        for (int i = 0; i < NumberRender.Length; i++)
        {
            NumberRender[i].gameObject.SetActive(false);
        }

        // Each place comes from integer division and remainder; for 4,567,890 the places run
        // 0,9,8,7,6,5,4 from the ones up.
        int GetNumber1 = GetNumber % 10;
        int GetNumber2 = ((GetNumber / 10) % 10);
        int GetNumber3 = ((GetNumber / 100) % 10);
        int GetNumber4 = ((GetNumber / 1000) % 10);
        int GetNumber5 = ((GetNumber / 10000) % 10);
        int GetNumber6 = ((GetNumber / 100000) % 10);
        int GetNumber7 = ((GetNumber / 1000000) % 10);
        int GetNumber8 = ((GetNumber / 10000000) % 10);
        int GetNumber9 = ((GetNumber / 100000000) % 10);

        // The character count picks the display range and, below seven, how many renderers turn
        // on, so leading zeros stay hidden.
        int NumberLenth = GetNumber.ToString().Length;

        // 0 ~ 999999
        if (NumberLenth <= 6)
        {
            for (int i = 0; i < NumberLenth; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }

            NumberRender[0].sprite = Sprite[GetNumber1];
            NumberRender[1].sprite = Sprite[GetNumber2];
            NumberRender[2].sprite = Sprite[GetNumber3];
            NumberRender[3].sprite = Sprite[GetNumber4];
            NumberRender[4].sprite = Sprite[GetNumber5];
            NumberRender[5].sprite = Sprite[GetNumber6];
        }
        // 1000000 ~ 999999999
        else if (6 < NumberLenth && NumberLenth <= 9)
        {
            for (int i = 0; i < NumberRender.Length; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }

            // Dropping three places shows thousands; all six renderers stay on, so 4,567,890 shows
            // 004567 with the thousands sign.
            NumberRender[0].sprite = Sprite[GetNumber4];
            NumberRender[1].sprite = Sprite[GetNumber5];
            NumberRender[2].sprite = Sprite[GetNumber6];
            NumberRender[3].sprite = Sprite[GetNumber7];
            NumberRender[4].sprite = Sprite[GetNumber8];
            NumberRender[5].sprite = Sprite[GetNumber9];

            OB_K.SetActive(true);
        }
        else
        {
            for (int i = 0; i < NumberRender.Length; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }

            // Ten-digit values are capped at a display of six nines without the thousands sign.
            NumberRender[0].sprite = Sprite[9];
            NumberRender[1].sprite = Sprite[9];
            NumberRender[2].sprite = Sprite[9];
            NumberRender[3].sprite = Sprite[9];
            NumberRender[4].sprite = Sprite[9];
            NumberRender[5].sprite = Sprite[9];
        }
    }
}
