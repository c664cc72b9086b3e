/*
 * Shows a hero's grade as five NGUI star sprites, where grades 6 to 10 reuse the same five slots
 * with a second star sprite.
 */
using UnityEngine;

public class SetGradeStar : MonoBehaviour
{


    public int HeroNum;

    public UISprite[] Sprite_Star;

    public bool HeroArmorStar;
    public bool Hero_Next;

    void OnEnable()
    {
        if (HeroArmorStar)
        {
            int StarNum = DataManager.Instance.gameData.HeroRank[HeroNum] + 1;
            SetStar(StarNum);

            if (Hero_Next)
            {
                // With Hero_Next set, this second call overwrites the first, so the row shows the
                // grade after the current one.
                SetStar(StarNum + 1);
            }
        }
    }

    public void SetStar(int starnum)
    {
        if (starnum > 10)
        {
            starnum = 10;
        }

        if (starnum <= 5)
        {
            for (int numb = 0; numb < 5; numb++)
            {
                Sprite_Star[numb].spriteName = "star_empty";
            }

            for (int numb = 0; numb < starnum; numb++)
            {
                Sprite_Star[numb].spriteName = "star_full";
            }
        }
        else if (starnum > 5 && starnum <= 10)
        {
            // Example: rank 6 gives 7 stars, so 2 slots get star_full_2 and 3 stay empty.
            int starnumset = starnum - 5;


            for (int numb = 0; numb < 5; numb++)
            {
                Sprite_Star[numb].spriteName = "star_empty";
            }

            for (int numb = 0; numb < starnumset; numb++)
            {
                Sprite_Star[numb].spriteName = "star_full_2";
            }
        }
    }
}
