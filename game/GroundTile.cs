/*
 * Picks the ground sprite for a tile from the current stage's map data, or from the boss map
 * number in boss mode.
 */
using UnityEngine;

public class GroundTile : MonoBehaviour
{
    SpriteRenderer SpriteThis;
    public Sprite[] SpriteTile;
    bool FirstRun;
    public bool bool_bossmode = false;

    void Awake()
    {
        SpriteThis = GetComponent<SpriteRenderer>();
    }

    // Use this for initialization
    void Start()
    {
        // OnEnable runs before Start while FirstRun is still false, so SetTile does nothing there;
        // the first real lookup happens here, and later re-enables redraw the tile.
        if (FirstRun == false)
        {
            FirstRun = true;
            SetTile();
        }
        if (bool_bossmode == true)
        {
            SetMap(Gamescript_Boss.instance.Map_Bg_Number);
        }
    }

    void SetTile()
    {
        if (FirstRun == true)
        {
            if (bool_bossmode == false)
            {
                int SP_Tile_Numb = 0;

                // Wave 0 keeps tile 0. Any other wave is converted to a stage whose MAP_GR_IMG
                // selects the sprite, and the index falls back to 0 if it is past the end of
                // SpriteTile.
                if (Game_Script.instance.NowWave != 0)
                {
                    int NowStage = DataBaseScript.instance.WaveToStage(Game_Script.instance.NowWave);
                    SP_Tile_Numb = DataTableManager.Instance.refLevel[NowStage].MAP_GR_IMG;
                }

                if (SP_Tile_Numb >= SpriteTile.Length)
                {
                    SP_Tile_Numb = 0;
                }

                SpriteThis.sprite = SpriteTile[SP_Tile_Numb];
            }
        }
    }

    void OnEnable()
    {
        SetTile();
    }

    //보스 맵 넘버 받기
    public void SetMap(int mapnumb_)
    {
        SpriteThis.sprite = SpriteTile[mapnumb_];
    }
}
