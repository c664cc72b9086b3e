/*
 * The whole save of one player, stored by DataManager through PlayerPrefsPro2. Currencies are
 * doubles as Game_Script holds them; each array covers every index the scripts use.
 */
[System.Serializable]
public class GameData
{
	public double gold;
	public double gem;
	public double key;
	public double bone;
	public double Honer;

	public int PotionHave;
	public int SoulStone;
	public int ClearStage;
	public int RaidTicket;
	public float RaidTime;

	public int MAX_TIME;
	public int MAX_CLEARNUMB;
	public int MAX_KILLMONSTER;
	public int MAX_VIEWVIDEO;
	public int MAX_DUNGEON;
	public int MAX_REBIRTH;

	public float[] BuffTime = new float[20];
	public int[] Material_Armor = new int[30];

	public int[] HeroLv = new int[5];
	public int[] HeroRank = new int[5];
	public int[] HeroPlus = new int[5];

	// Armor levels of each hero, one a piece.
	public int[] Hero_A_1 = new int[3];
	public int[] Hero_A_2 = new int[3];
	public int[] Hero_A_3 = new int[3];
	public int[] Hero_A_4 = new int[3];
	public int[] Hero_A_5 = new int[3];

	// Special abilities of each hero: levels, and whether each is open.
	public int[] Sp_1 = new int[4];
	public int[] Sp_2 = new int[4];
	public int[] Sp_3 = new int[4];
	public int[] Sp_4 = new int[4];
	public int[] Sp_5 = new int[4];
	public bool[] Sp_1_bool = new bool[4];
	public bool[] Sp_2_bool = new bool[4];
	public bool[] Sp_3_bool = new bool[4];
	public bool[] Sp_4_bool = new bool[4];
	public bool[] Sp_5_bool = new bool[4];

	public int[] ArtipactLv = new int[18];
	// Max-up levels: potions, soul stones, raid tickets.
	public int[] UpgradeLv = new int[3];
	public int[] UpgradeLv_PowerUp = new int[13];
	public int[] QuestLv = new int[11];
	public int[] Dungeon_Clear = new int[5];
	// Purchases; INAPP[4] is the no-ads pack.
	public int[] INAPP = new int[5];

	public string UserName = "";
}
