/*
 * The game's rules in one place, kept across scenes: constants, prices, maxima, hero and monster
 * stats, the bonuses of plus, rank, armor, artifacts and power-ups, special abilities, quests,
 * rebirth rewards, and the number and time formats the labels use. Every value is computed from
 * the levels saved in DataManager's GameData and from the tables DataTableManager loads; names and
 * texts come from the language tables.
 */
using UnityEngine;

public class DataBaseScript : MonoBehaviour
{
	public static DataBaseScript instance;

	public int MAX_HERO_RANK = 6;
	public int MAX_SPEACIAL_LV = 10;
	public int MAX_ARMOR_LV = 10;
	public int MAX_QUEST_LV = 20;
	public int MIN_REBIRTH_STAGE = 50;

	// Depth (GameData.MAX_DUNGEON) that opens each menu.
	public int NEED_ARTIPACT_BTN = 20;
	public int NEED_ARMOR_BTN = 30;
	public int NEED_DUNGEON_BTN = 40;

	// Gem prices of the shop packs and of the 2x rebirth; honor price of a special ability.
	public int PRICE_POTION = 10;
	public int PRICE_SOULSTONE = 20;
	public int PRICE_DSTONE = 30;
	public int PRICE_REBIRTH2X = 100;
	public int PRICE_SPEACIAL_OPEN = 10;

	// Hero level in the dungeons, and seconds for one raid ticket to grow back.
	public int RAID_DEFAULT_LV = 1;
	public int RAID_TIME = 1800;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(this);
	}

	// ---- Heroes ----

	/// <summary>
	/// {DAM, AS, HP, DEF} of a hero at a level, without any bonus. Damage, HP and defense grow 10%
	/// of the base a level, attack speed 1%.
	/// </summary>
	public int[] GetHeroData_JustAbility(int hero, int lv)
	{
		int[,] stat = { { 12, 30, 150, 5 }, { 10, 50, 90, 2 }, { 18, 25, 80, 1 }, { 10, 30, 100, 2 }, { 10, 25, 220, 8 } };
		return new int[] {
			stat[hero, 0] * (100 + 10 * lv) / 100,
			stat[hero, 1] * (100 + lv) / 100,
			stat[hero, 2] * (100 + 10 * lv) / 100,
			stat[hero, 3] * (100 + 10 * lv) / 100
		};
	}

	/// <summary>
	/// {DAM, AS, HP, DEF} with the percent bonuses of artifacts and power-ups, plus, rank and armor.
	/// </summary>
	public int[] GetHeroData(int hero, int lv)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int[] ability = GetHeroData_JustAbility(hero, lv);
		int[] added = GetAdded_Data();
		int[] plus = Get_Plus_Normal_Ability(data.HeroPlus[hero]);
		int[] armor = Get_Armor_Data_Persent(hero);
		float[] rankUp = GetArmorAbilty_(hero);
		int rank = data.HeroRank[hero];

		int damage = added[1] + plus[0] + armor[2] + (int)(rankUp[0] * 100f) * rank;
		int speed = added[3] + armor[0] + (int)(rankUp[1] * 100f) * rank;
		int health = added[2] + plus[1] + armor[1] + (int)(rankUp[2] * 100f) * rank;

		return new int[] {
			ability[0] + ability[0] * damage / 100,
			ability[1] + ability[1] * speed / 100,
			ability[2] + ability[2] * health / 100,
			ability[3]
		};
	}

	/// <summary>
	/// Gold for the next level: 20 + 10 lv + lv², less the upgrade-cost discount.
	/// </summary>
	public int GetPriceUpgradeHero(int lv)
	{
		long price = 20 + 10L * lv + (long)lv * lv;
		price = price * (100 - GetAdded_Data()[8]) / 100;
		if (price < 1)
			price = 1;
		if (price > int.MaxValue)
			price = int.MaxValue;
		return (int)price;
	}

	/// <summary>
	/// Damage a second of the five heroes at their saved levels: DAM × AS / 100 summed.
	/// </summary>
	public int GetDps()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int dps = 0;
		for (int i = 0; i < 5; i++)
		{
			int[] hero = GetHeroData(i, data.HeroLv[i]);
			dps += hero[0] * hero[1] / 100;
		}
		return dps;
	}

	/// <summary>
	/// Same as GetDps with every hero at one level, as in the dungeons.
	/// </summary>
	public int GetDps_With_Lv(int lv)
	{
		int dps = 0;
		for (int i = 0; i < 5; i++)
		{
			int[] hero = GetHeroData(i, lv);
			dps += hero[0] * hero[1] / 100;
		}
		return dps;
	}

	// ---- Skills ----

	/// <summary>
	/// Heroes 0 to 2: skill damage in percent of the hero's damage, raised by the skill-damage
	/// bonus and the hero's plus. Hero 3: the heal of all heroes, in percent of max HP. Hero 4: the
	/// taunt time in seconds.
	/// </summary>
	public int GetSkillAbility(int hero)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int bonus = GetAdded_Data()[5] + GET_PLUS_DATA_END(data.HeroPlus[hero])[2];
		switch (hero)
		{
		case 0: return 100 + bonus;
		case 1: return 50 + bonus;
		case 2: return 80 + bonus;
		case 3: return 20 + bonus / 10;
		default: return 5 + data.HeroPlus[hero] / 5;
		}
	}

	/// <summary>
	/// Percent of max HP that a taunting hero heals.
	/// </summary>
	public int GetSkillAbility_Heal(int hero)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int bonus = GetAdded_Data()[5] + GET_PLUS_DATA_END(data.HeroPlus[hero])[2];
		return 10 + bonus / 10;
	}

	/// <summary>
	/// Cooldown in seconds, shortened by the cooldown bonus; the priest's (hero 3) also by its rank.
	/// </summary>
	public float GetSkill_Time(int hero)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		float[] seconds = { 12f, 15f, 18f, 20f, 16f };
		float time = seconds[hero] * (100 - GetAdded_Data()[4]) / 100f;
		if (hero == 3)
			time *= 1f - Get_Heal_Coldtime(data.HeroRank[3]);
		return time;
	}

	// ---- Rank ----

	/// <summary>
	/// What one rank adds to a hero, as fractions {DAM, AS, HP, priest's cooldown}.
	/// </summary>
	public float[] GetArmorAbilty_(int hero)
	{
		switch (hero)
		{
		case 0: return new float[] { 0f, 0f, 0.1f, 0f };
		case 1: return new float[] { 0f, 0.05f, 0f, 0f };
		case 2: return new float[] { 0.1f, 0f, 0f, 0f };
		case 3: return new float[] { 0f, 0f, 0f, 0.05f };
		default: return new float[] { 0f, 0f, 0.15f, 0f };
		}
	}

	/// <summary>
	/// Fraction of the priest's cooldown removed at a rank.
	/// </summary>
	public float Get_Heal_Coldtime(int rank)
	{
		return GetArmorAbilty_(3)[3] * rank;
	}

	/// <summary>
	/// Bones for the next rank: 20 × (rank + 1)².
	/// </summary>
	public int GetPriceHeroArmor(int hero, int rank)
	{
		return 20 * (rank + 1) * (rank + 1);
	}

	// ---- Armor: pieces 0 gloves (AS), 1 armor (HP), 2 weapon (DAM) ----

	public int Get_Armor_Value(int piece, int lv)
	{
		int[] step = { 2, 5, 5 };
		return step[piece] * lv;
	}

	/// <summary>
	/// Materials for the next level of a piece.
	/// </summary>
	public int Get_Price_Armor(int lv)
	{
		return 2 * (lv + 1);
	}

	public string Get_Armor_NAME(int piece)
	{
		return DataTableManager.Instance.GetLanguageData_Data(11 + piece);
	}

	public string Get_Armor_TEXT(int piece)
	{
		return DataTableManager.Instance.GetLanguageData_Data(14 + piece);
	}

	/// <summary>
	/// {AS%, HP%, DAM%} of a hero's three armor pieces.
	/// </summary>
	public int[] Get_Armor_Data_Persent(int hero)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int[] lv;
		switch (hero)
		{
		case 0: lv = data.Hero_A_1; break;
		case 1: lv = data.Hero_A_2; break;
		case 2: lv = data.Hero_A_3; break;
		case 3: lv = data.Hero_A_4; break;
		default: lv = data.Hero_A_5; break;
		}
		return new int[] { Get_Armor_Value(0, lv[0]), Get_Armor_Value(1, lv[1]), Get_Armor_Value(2, lv[2]) };
	}

	// ---- Plus: ten abilities, ability i opens at plus 3 (i + 1) ----
	// Types i % 5: 0 damage, 1 HP, 2 skill damage, 3 critical damage, 4 magic critical damage;
	// each worth 10% in the first five and 20% in the last five.

	public bool Check_Plus_Ability_Bool(int i, int plus)
	{
		return plus >= 3 * (i + 1);
	}

	public string OutData_All_Plus_String_with_Type(int i)
	{
		return "+" + 3 * (i + 1) + " " + DataTableManager.Instance.GetLanguageData_Data(163 + i % 5) + " +" + 10 * (i / 5 + 1) + "%";
	}

	/// <summary>
	/// The open plus abilities summed by type, in percent.
	/// </summary>
	public int[] GET_PLUS_DATA_END(int plus)
	{
		int[] sum = new int[5];
		for (int i = 0; i < 10; i++)
		{
			if (Check_Plus_Ability_Bool(i, plus))
				sum[i % 5] += 10 * (i / 5 + 1);
		}
		return sum;
	}

	/// <summary>
	/// {damage%, HP%} of a plus.
	/// </summary>
	public int[] Get_Plus_Normal_Ability(int plus)
	{
		int[] sum = GET_PLUS_DATA_END(plus);
		return new int[] { sum[0], sum[1] };
	}

	/// <summary>
	/// Keys for the next plus.
	/// </summary>
	public int Get_Price_Hero_Plus(int plus)
	{
		return 5 * (plus + 1);
	}

	// ---- Special abilities: type is the hero, numb one of its four ----

	public int GetData_Speacial_Data(int type, int numb, int lv)
	{
		int[] start = { 5, 5, 5, 3, 5, 10, 10, 5, 5, 5, 5, 5, 5, 3, 5, 5, 5, 5, 5, 5 };
		int[] step = { 1, 1, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 5 };
		int i = type * 4 + numb;
		return start[i] + step[i] * lv;
	}

	public string GetData_Speacial_Name(int type, int numb)
	{
		return DataTableManager.Instance.GetLanguageData_Data(86 + type * 4 + numb);
	}

	public string GetData_Speacial_Text(int type, int numb)
	{
		return DataTableManager.Instance.GetLanguageData_Data(106 + type * 4 + numb);
	}

	/// <summary>
	/// Chance in percent that a wave brings a chest: 10, plus the Chest Finder ability when open.
	/// </summary>
	public int Get_Persent_CHEST()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int chance = 10;
		if (data.Sp_2_bool[3])
			chance += GetData_Speacial_Data(1, 3, data.Sp_2[3]);
		return chance;
	}

	// ---- Artifacts (18) and power-ups (13) ----
	// Artifact 0 speeds up the game; artifacts 1 to 9 feed GetAdded_Data slots 0 to 8, artifacts
	// 10 to 13 and again 14 to 17 the four critical slots 9 to 12. Power-up n feeds slot n.

	public int Get_Artipact_MAXLV(int i)
	{
		int[] max = { 10, 20, 50, 50, 25, 20, 50, 50, 50, 20, 20, 50, 20, 50, 10, 25, 10, 25 };
		if (i < 0 || i >= max.Length)
			return 0;
		return max[i];
	}

	public int GetArtipactValue(int i, int lv)
	{
		int[] step = { 5, 5, 10, 10, 2, 1, 10, 10, 10, 1, 1, 10, 1, 10, 1, 10, 1, 10 };
		return step[i] * lv;
	}

	/// <summary>
	/// Gems for artifacts 0, 1, 9 and 14 to 17, keys for the others.
	/// </summary>
	public int GetArtipactPrice(int i, int lv)
	{
		switch (i)
		{
		case 0: case 1: case 9: case 14: case 15: case 16: case 17:
			return 20 * (lv + 1);
		default:
			return 5 * (lv + 1);
		}
	}

	public int Get_PowerUp_Value(int n, int lv)
	{
		int[] step = { 2, 5, 5, 1, 1, 5, 5, 5, 1, 1, 5, 1, 5 };
		return step[n] * lv;
	}

	public int Get_PowerUp_MaxLv(int n)
	{
		int[] max = { 50, 100, 100, 30, 20, 100, 100, 100, 20, 20, 100, 20, 100 };
		return max[n];
	}

	/// <summary>
	/// Bones for the next level of a power-up.
	/// </summary>
	public int Get_Price_POWERUP(int n)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		return 10 * (data.UpgradeLv_PowerUp[n] + 1);
	}

	public string Get_PowerUp_NAME(int n)
	{
		return DataTableManager.Instance.GetLanguageData_Data(126 + n);
	}

	public string Get_PowerUp_TEXT(int n)
	{
		return DataTableManager.Instance.GetLanguageData_Data(139 + n);
	}

	/// <summary>
	/// True while a power-up below its maximum is affordable with the bones in hand.
	/// </summary>
	public bool Check_Powerup_Red()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		for (int n = 0; n < 13; n++)
		{
			if (data.UpgradeLv_PowerUp[n] < Get_PowerUp_MaxLv(n) && Get_Price_POWERUP(n) <= Game_Script.instance.BONE)
				return true;
		}
		return false;
	}

	/// <summary>
	/// {key, damage, HP, attack speed, cooldown, skill damage, gold, bone, upgrade cost, crit %,
	/// crit damage, magic crit %, magic crit damage} in percent, from artifacts and power-ups, over
	/// a base of 5% chance and 50% damage for both criticals.
	/// </summary>
	public int[] GetAdded_Data()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int[] added = new int[13];
		for (int n = 0; n < 13; n++)
			added[n] = Get_PowerUp_Value(n, data.UpgradeLv_PowerUp[n]);
		for (int i = 1; i < 18; i++)
		{
			int slot = i < 10 ? i - 1 : 9 + (i - 10) % 4;
			added[slot] += GetArtipactValue(i, data.ArtipactLv[i]);
		}
		added[9] += 5;
		added[10] += 50;
		added[11] += 5;
		added[12] += 50;
		return added;
	}

	// ---- Max-up: 0 potions, 1 soul stones, 2 raid tickets ----

	public int Get_MAXUP_Data(int n, int lv)
	{
		switch (n)
		{
		case 0: return 20 + 5 * lv;
		case 1: return 10 + 2 * lv;
		default: return 5 + lv;
		}
	}

	public int Get_MAXUP_MaxLv(int n)
	{
		return n == 2 ? 5 : 10;
	}

	/// <summary>
	/// Gems for the next max-up level.
	/// </summary>
	public int Get_Price_MAXUP(int n)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		return 30 * (data.UpgradeLv[n] + 1);
	}

	public int Max_Potion()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		return Get_MAXUP_Data(0, data.UpgradeLv[0]);
	}

	public int Max_Soulstone()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		return Get_MAXUP_Data(1, data.UpgradeLv[1]);
	}

	public int Max_Raid_Ticket()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		return Get_MAXUP_Data(2, data.UpgradeLv[2]);
	}

	// ---- Monsters and stages ----

	/// <summary>
	/// {DAM, AS, HP, DEF, GOLD, GEM, KEY} of a monster at a level: damage, HP and defense grow 10%
	/// a level, gold 20%, bones 10%. Id 0 is an empty slot and gives zeros.
	/// </summary>
	public int[] GetMonsterData(int id, int lv)
	{
		if (id == 0)
			return new int[7];
		RefMonster m = DataTableManager.Instance.refMonster[id];
		int up = lv > 1 ? lv - 1 : 0;
		return new int[] {
			m.E_DAMAGE * (100 + 10 * up) / 100,
			m.E_ATSP,
			m.E_HP * (100 + 10 * up) / 100,
			m.E_DEF * (100 + 10 * up) / 100,
			m.E_GOLD * (100 + 20 * up) / 100,
			m.E_GEM,
			m.E_KEY * (100 + 10 * up) / 100
		};
	}

	/// <summary>
	/// Dungeon monsters: as GetMonsterData, but damage, HP and defense grow 15% a level.
	/// </summary>
	public int[] GetMonsterData_Boss(int id, int lv)
	{
		int[] data = GetMonsterData(id, lv);
		if (id == 0)
			return data;
		RefMonster m = DataTableManager.Instance.refMonster[id];
		int up = lv > 1 ? lv - 1 : 0;
		data[0] = m.E_DAMAGE * (100 + 15 * up) / 100;
		data[2] = m.E_HP * (100 + 15 * up) / 100;
		data[3] = m.E_DEF * (100 + 15 * up) / 100;
		return data;
	}

	/// <summary>
	/// The Level table id of a wave, as Game_Script.SetEnemyData computes it: wave % 100, with 0
	/// read as 100.
	/// </summary>
	public int WaveToStage(int wave)
	{
		int stage = wave % 100;
		if (stage == 0)
			stage = 100;
		return stage;
	}

	// ---- Dungeons: five types of ten floors ----

	public string GetData_Dungeon_Name(int type)
	{
		return DataTableManager.Instance.GetLanguageData_Data(6 + type);
	}

	/// <summary>
	/// Level_boss id of a dungeon floor: type × 10 + floor, the floor held to 1 to 10.
	/// </summary>
	public int GetData_BossDungeon_Csv_Num(int type, int floor)
	{
		if (floor < 1)
			floor = 1;
		if (floor > 10)
			floor = 10;
		return type * 10 + floor;
	}

	// ---- Quests ----
	// 0 best floor, 1 kills, 2 waves cleared, 3 play time (seconds), 4 videos watched, 5 rebirths,
	// 6 hero levels, 7 hero plus, 8 hero ranks, 9 dungeon floors cleared, 10 artifact levels.

	/// <summary>
	/// {need, now} of a quest at a level; the need grows by its first step each level.
	/// </summary>
	public int[] Quest_Data(int numb, int lv)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int[] step = { 10, 100, 20, 1800, 3, 1, 25, 5, 2, 3, 5 };
		Game_Script game = Game_Script.instance;
		int now = 0;
		switch (numb)
		{
		case 0: now = data.MAX_DUNGEON; break;
		case 1: now = game != null ? game.Q_KILLMONSTER : data.MAX_KILLMONSTER; break;
		case 2: now = game != null ? game.Q_DUNGEON_CLEAR : data.MAX_CLEARNUMB; break;
		case 3: now = game != null ? (int)game.TIME_STREAM : data.MAX_TIME; break;
		case 4: now = game != null ? game.Q_VIEWVIDEO : data.MAX_VIEWVIDEO; break;
		case 5: now = data.MAX_REBIRTH; break;
		case 6: for (int i = 0; i < 5; i++) now += data.HeroLv[i]; break;
		case 7: for (int i = 0; i < 5; i++) now += data.HeroPlus[i]; break;
		case 8: for (int i = 0; i < 5; i++) now += data.HeroRank[i]; break;
		case 9: for (int i = 0; i < 5; i++) now += data.Dungeon_Clear[i]; break;
		case 10: for (int i = 0; i < 18; i++) now += data.ArtipactLv[i]; break;
		}
		return new int[] { step[numb] * (lv + 1), now };
	}

	/// <summary>
	/// True when a quest below the maximum level has reached its need.
	/// </summary>
	public bool Quest_Bool(int numb)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		int lv = data.QuestLv[numb];
		int[] quest = Quest_Data(numb, lv);
		return lv < MAX_QUEST_LV && quest[1] >= quest[0];
	}

	/// <summary>
	/// Gems for finishing a quest at its present level.
	/// </summary>
	public int Quest_Get_Gem(int numb)
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		return 10 + 5 * data.QuestLv[numb];
	}

	public string Quest_Text(int numb)
	{
		return DataTableManager.Instance.GetLanguageData_Data(152 + numb);
	}

	// ---- Rebirth and rewards ----

	/// <summary>
	/// Keys for a rebirth at a stage: one a five floors, raised by the key bonus; type 1 (the gem
	/// rebirth) doubles them, type 2 (the video rebirth) gives half as much again.
	/// </summary>
	public int GetKey_Rebirth(int stage, int type)
	{
		int key = stage / 5;
		key += key * GetAdded_Data()[0] / 100;
		if (type == 1)
			key *= 2;
		else if (type == 2)
			key = key * 3 / 2;
		return key;
	}

	/// <summary>
	/// Honor for a rebirth: one a ten floors.
	/// </summary>
	public int GetHoner_Rebirth(int stage)
	{
		return stage / 10;
	}

	/// <summary>
	/// Gold of a rewarded video, growing with the stage reached.
	/// </summary>
	public int GetGold_UnityAds()
	{
		GameData data = Singleton<DataManager>.Instance.gameData;
		return 20 * (data.ClearStage + 10);
	}

	// ---- Formats ----

	/// <summary>
	/// Below 1000 the whole number; above, one decimal (cut, not rounded) and a suffix: 1500 gives
	/// "1.5K", then M, B, T, and aa, ab... for each further thousand.
	/// </summary>
	public string Get_String_Number_Gold(double value)
	{
		if (value < 1000)
			return ((long)value).ToString();
		int power = 0;
		while (value >= 1000)
		{
			value /= 1000;
			power++;
		}
		string[] units = { "K", "M", "B", "T" };
		string unit;
		if (power <= units.Length)
			unit = units[power - 1];
		else
			unit = "" + (char)('a' + (power - 5) / 26 % 26) + (char)('a' + (power - 5) % 26);
		double shown = System.Math.Floor(value * 10) / 10;
		return shown.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + unit;
	}

	/// <summary>
	/// "mm:ss", or "h:mm:ss" from an hour up.
	/// </summary>
	public string SecondToTime(int seconds)
	{
		if (seconds < 0)
			seconds = 0;
		string time = (seconds / 60 % 60).ToString("00") + ":" + (seconds % 60).ToString("00");
		if (seconds >= 3600)
			time = seconds / 3600 + ":" + time;
		return time;
	}

	/// <summary>
	/// "hh:mm:ss", the hours not wrapped.
	/// </summary>
	public string SecondToTime_3(int seconds)
	{
		if (seconds < 0)
			seconds = 0;
		return (seconds / 3600).ToString("00") + ":" + (seconds / 60 % 60).ToString("00") + ":" + (seconds % 60).ToString("00");
	}
}
