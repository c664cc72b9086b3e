/*
 * Draws a number with digit sprites, with renderer 0 holding the lowest digit. Up to six digits
 * are shown as they are; seven to nine drop the last three digits and turn on OB_K; ten or more
 * show six nines.
 */
using UnityEngine;

public class Img_Text_Cri : MonoBehaviour {


    public SpriteRenderer[] NumberRender;
    public Sprite[] Sprite;
    public GameObject CRI_TEXT_POS;
    public GameObject OB_K;

    public void SetTextData(int GetNumber)
    {
        OB_K.SetActive(false);
        for(int i =0; i<NumberRender.Length; i++)
        {
            NumberRender[i].gameObject.SetActive(false);
        }
        // Each digit is split off by division and % 10; ec is the ninth digit from the right.
        int one = GetNumber % 10;
        int ten = (GetNumber / 10) % 10;
        int hun = (GetNumber / 100) % 10;
        int th = (GetNumber / 1000) % 10;
        int mn = (GetNumber / 10000) % 10;
        int bm = (GetNumber / 100000) % 10;
        int ml = (GetNumber / 1000000) % 10;
        int mh = (GetNumber / 10000000) % 10;
        int ec = (GetNumber / 100000000) % 10;

        int length= GetNumber.ToString().Length;

        // The anchor moves left by 0.037 for each extra digit: one digit sits at x 0.225 and six
        // at 0.04.
        CRI_TEXT_POS.transform.localPosition = new Vector3(0.225f-((length - 1) * 0.037f), 0.108f,0f);

        // Only the first length renderers are turned on; the higher ones get sprites too but stay
        // hidden.
        if(length <=6 )
        {
            for(int i= 0; i<  length ; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }
            NumberRender[0].sprite = Sprite[one];
            NumberRender[1].sprite = Sprite[ten];
            NumberRender[2].sprite = Sprite[hun];
            NumberRender[3].sprite = Sprite[th];
            NumberRender[4].sprite = Sprite[mn];
            NumberRender[5].sprite = Sprite[bm];
        }
        else if(6 < length && length <= 9)
        {
            for (int i = 0; i < NumberRender.Length; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }
            // For 1234567 the six renderers show 4, 3, 2, 1, 0, 0, which is 1234 with the three
            // lowest digits dropped, and all six are turned on, leading zeros included.
            NumberRender[0].sprite = Sprite[th];
            NumberRender[1].sprite = Sprite[mn];
            NumberRender[2].sprite = Sprite[bm];
            NumberRender[3].sprite = Sprite[ml];
            NumberRender[4].sprite = Sprite[mh];
            NumberRender[5].sprite = Sprite[ec];

            OB_K.SetActive(true);
        }
        else
        {
            for (int i = 0; i < NumberRender.Length; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }
            NumberRender[0].sprite = Sprite[9];
            NumberRender[1].sprite = Sprite[9];
            NumberRender[2].sprite = Sprite[9];
            NumberRender[3].sprite = Sprite[9];
            NumberRender[4].sprite = Sprite[9];
            NumberRender[5].sprite = Sprite[9];
        }
    }
}
