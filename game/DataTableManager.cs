/*
 * Loads six CSV text assets into integer-keyed dictionaries when the component starts, and answers
 * weapon and text lookups from them. Awake publishes the component as the static Instance. Start
 * then calls Initialize, which hands each asset to MADUtils.CSVLoad together with a row handler;
 * each handler turns one row's string array into a record keyed by its first column. The getters
 * only index those dictionaries, so a lookup made before Start has run finds no entries and throws
 * KeyNotFoundException.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One row of csv_Language_Data, holding one string per language from columns 1 to 11 in field
/// order. GetLanguageData_Data maps Language preference values 0 to 10 onto these fields in the
/// same order.
/// </summary>
public class RefLanguage_Data{
	public string EN;
	public string KO;
	public string JP;
	public string CN;
	public string TI;
	public string IN;
	public string RU;
	public string VI;
	public string PO;
	public string GE;
	public string TU;
}

/// <summary>
/// One boss-level row. It has the fields AddDictionaryRefLevel fills, plus MAP_Drop_Item and
/// MAP_Drop_Num from columns 8 and 9, which pushes MAP_ETC to column 10.
/// </summary>
public class RefLevel_boss{
	public int MAP_LV;
	public int MAP_GR_IMG;
	public int MAP_M1;
	public int MAP_M2;
	public int MAP_M3;
	public int MAP_M4;
	public int MAP_M5;
	public int MAP_Drop_Item;
	public int MAP_Drop_Num;
	public int MAP_ETC;
}

public class DataTableManager : MonoBehaviour {
	 /// <summary>
	 /// Set in Awake, so the last instance to wake is the one other code reaches.
	 /// </summary>
	 public static DataTableManager Instance;
	
	 public TextAsset csv;
	 public TextAsset csv_Level;
	public TextAsset csv_Level_boss;
	 public TextAsset csv_Monster;
	 public TextAsset csv_Language;
	public TextAsset csv_Language_Data;
	
	 /// <summary>
	 /// Each table is keyed by the row's first column, and Dictionary.Add throws ArgumentException
	 /// when an id repeats.
	 /// </summary>
	 public Dictionary<int, RefWeapon> refWeapon = new Dictionary<int, RefWeapon>();
	 public Dictionary<int, RefLanguage> refLanguage = new Dictionary<int, RefLanguage>();

	public Dictionary<int, RefLanguage_Data> refLanguage_Data = new Dictionary<int, RefLanguage_Data>();
	 public Dictionary<int, RefLevel> refLevel = new Dictionary<int, RefLevel>();
	public Dictionary<int, RefLevel_boss> refLevel_boss = new Dictionary<int, RefLevel_boss>();
	 public Dictionary<int, RefMonster> refMonster = new Dictionary<int, RefMonster>();
	
	void Awake(){
		Instance = this;
	}
	
	// Use this for initialization
	void Start () {
		Initialize ();
	}
	
 	/// <summary>
 	/// Returns {damage, attack speed}, with damage = base × (1 + 0.1 × level × rarity). For
 	/// example, base 20, level 3 and rarity 2 give 20 + 20×3×0.1×2 = 32, and level 0 leaves the
 	/// base unchanged. An unknown w_num throws KeyNotFoundException.
 	/// </summary>
 	public float[] GetWeaponData( int w_lv , int w_num ){

		
		 int temp_weapon_dam 		= refWeapon[w_num].ITEM_DAMAGE;
		 int temp_weapon_r 			= refWeapon[w_num].ITEM_RARITY;
		 // Operators apply left to right, so damage × level is an int product before the float
		 // factors join in.
		 float temp_weapon_dam_f 	= temp_weapon_dam + temp_weapon_dam * w_lv * 0.1f * temp_weapon_r;
		
		 float temp_weapon_at 		= refWeapon[w_num].ITEM_ATSPEED;
		return new float[] {temp_weapon_dam_f,temp_weapon_at};
	}
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when "Language" was never saved, so the default is the EN
	/// column. A stored value outside 0 to 10 matches no case and returns the empty string.
	/// </summary>
	public string GetLanguageData( int l_num ){
		string TEMP = string.Empty;
		switch( PlayerPrefs.GetInt( "Language" ) ){
		case 0 : TEMP = refLanguage[ l_num ].EN;
			break;
		case 1 : TEMP = refLanguage[ l_num ].KO;
			break;
		case 2 : TEMP = refLanguage[ l_num ].JP;
			break;
		case 3 : TEMP = refLanguage[ l_num ].CN;
			break;
		case 4 : TEMP = refLanguage[ l_num ].TI;
			break;
		case 5 : TEMP = refLanguage[ l_num ].IN;
			break;
		case 6 : TEMP = refLanguage[ l_num ].RU;
			break;
		case 7 : TEMP = refLanguage[ l_num ].VI;
			break;
		case 8 : TEMP = refLanguage[ l_num ].PO;
			break;
		case 9 : TEMP = refLanguage[ l_num ].GE;
			break;
		case 10 : TEMP = refLanguage[ l_num ].TU;
			break;
		}
		
		return TEMP;
	}
	
	/// <summary>
	/// Same language selection as GetLanguageData, but it reads the refLanguage_Data table loaded
	/// from csv_Language_Data.
	/// </summary>
	public string GetLanguageData_Data( int l_num ){
		string TEMP = string.Empty;
		switch (PlayerPrefs.GetInt("Language")) {
		case 0: TEMP = refLanguage_Data [l_num].EN;
			break;
		case 1: TEMP = refLanguage_Data [l_num].KO;
			break;
		case 2: TEMP = refLanguage_Data [l_num].JP;
			break;
		case 3: TEMP = refLanguage_Data [l_num].CN;
			break;
		case 4: TEMP = refLanguage_Data [l_num].TI;
			break;
		case 5: TEMP = refLanguage_Data [l_num].IN;
			break;
		case 6: TEMP = refLanguage_Data [l_num].RU;
			break;
		case 7: TEMP = refLanguage_Data [l_num].VI;
			break;
		case 8: TEMP = refLanguage_Data [l_num].PO;
			break;
		case 9: TEMP = refLanguage_Data [l_num].GE;
			break;
		case 10: TEMP = refLanguage_Data [l_num].TU;
			break;
		}
		return TEMP;
	}
	
	 /// <summary>
	 /// The tables are independent, so load order doesn't matter to the parsing. The log line only
	 /// runs if none of the handlers threw.
	 /// </summary>
	 void Initialize(){
		MADUtils.CSVLoad( csv , AddDictionaryRefWeapon );
		MADUtils.CSVLoad( csv_Language , AddDictionaryRefLanguage );
		MADUtils.CSVLoad (csv_Language_Data, AddDictionaryRefLanguage_Data);
		MADUtils.CSVLoad( csv_Level , AddDictionaryRefLevel );
		MADUtils.CSVLoad (csv_Level_boss, AddDictionaryRefLevel_boss);
		MADUtils.CSVLoad( csv_Monster , AddDictionaryRefMonster );

		
		Debug.Log("csv...LOAD done");
	}
	
	 /// <summary>
	 /// Columns 0 to 12 map to weapon fields. Convert.ToByte throws OverflowException above 255, so
	 /// level limit, rarity, type and both special-effect columns must stay within 0 to 255.
	 /// </summary>
	 void AddDictionaryRefWeapon( string[] str ){
		refWeapon.Add(Convert.ToInt32(str[0]), new RefWeapon(){
			ITEM_NAME = Convert.ToString(str[1]),
			ITEM_LVLIMIT = Convert.ToByte(str[2]),
			ITEM_RARITY = Convert.ToByte(str[3]),
			ITEM_TYPE = Convert.ToByte(str[4]),
			ITEM_DAMAGE = Convert.ToInt32(str[5]),
			ITEM_ATSPEED = Convert.ToSingle(str[6]),
			ITEM_DPS = Convert.ToInt32(str[7]),
			ITEM_SP_NUM = Convert.ToByte(str[8]),
			ITEM_SP_VALUE = Convert.ToByte(str[9]),
			ITEM_ATTACK_RANGE = Convert.ToSingle(str[10]),
			ITEM_PRICE = Convert.ToInt32(str[11]),
			ITEM_ETC = Convert.ToString(str[12])
		});
		
	}
	 /// <summary>
	 /// Columns 1 to 11 give one string per language, in the order GetLanguageData's switch
	 /// expects.
	 /// </summary>
	 void AddDictionaryRefLanguage( string[] str ){
		refLanguage.Add(Convert.ToInt32(str[0]), new RefLanguage(){
			EN = Convert.ToString(str[1]),
			KO = Convert.ToString(str[2]),
			JP = Convert.ToString(str[3]),
			CN = Convert.ToString(str[4]),
			TI = Convert.ToString(str[5]),
			IN = Convert.ToString(str[6]),
			RU = Convert.ToString(str[7]),
			VI = Convert.ToString(str[8]),
			PO = Convert.ToString(str[9]),
			GE = Convert.ToString(str[10]),
			TU = Convert.ToString(str[11])
		});
	}

	void AddDictionaryRefLanguage_Data(string[] str){
		refLanguage_Data.Add (Convert.ToInt32 (str [0]), new RefLanguage_Data () {
			EN = Convert.ToString (str [1]),
			KO = Convert.ToString (str [2]),
			JP = Convert.ToString (str [3]),
			CN = Convert.ToString (str [4]),
			TI = Convert.ToString (str [5]),
			IN = Convert.ToString (str [6]),
			RU = Convert.ToString (str [7]),
			VI = Convert.ToString (str [8]),
			PO = Convert.ToString (str [9]),
			GE = Convert.ToString (str [10]),
			TU = Convert.ToString (str [11])
		});
	}

	 /// <summary>
	 /// Expects at least nine columns: the id, then the level number, a background image index,
	 /// five monster slots and MAP_ETC. Every value must parse as an int.
	 /// </summary>
	 void AddDictionaryRefLevel( string[] str ){
		refLevel.Add(Convert.ToInt32(str[0]), new RefLevel(){
			MAP_LV = Convert.ToInt32(str[1]),
			MAP_GR_IMG = Convert.ToInt32(str[2]),
			MAP_M1 = Convert.ToInt32(str[3]),
			MAP_M2 = Convert.ToInt32(str[4]),
			MAP_M3 = Convert.ToInt32(str[5]),
			MAP_M4 = Convert.ToInt32(str[6]),
			MAP_M5 = Convert.ToInt32(str[7]),
			MAP_ETC = Convert.ToInt32(str[8])
		});
	}

	/// <summary>
	/// Expects eleven columns, and a short row throws IndexOutOfRangeException.
	/// </summary>
	void AddDictionaryRefLevel_boss( string[] str ){
		refLevel_boss.Add(Convert.ToInt32(str[0]), new RefLevel_boss(){
			MAP_LV = Convert.ToInt32(str[1]),
			MAP_GR_IMG = Convert.ToInt32(str[2]),
			MAP_M1 = Convert.ToInt32(str[3]),
			MAP_M2 = Convert.ToInt32(str[4]),
			MAP_M3 = Convert.ToInt32(str[5]),
			MAP_M4 = Convert.ToInt32(str[6]),
			MAP_M5 = Convert.ToInt32(str[7]),
			MAP_Drop_Item = Convert.ToInt32(str[8]),
			MAP_Drop_Num = Convert.ToInt32(str[9]),
			MAP_ETC = Convert.ToInt32(str[10])
		});
	}

	/// <summary>
	/// Monster rows use only int parsing after the name, so a decimal in any stat column throws
	/// FormatException.
	/// </summary>
	void AddDictionaryRefMonster( string[] str ){
		refMonster.Add(Convert.ToInt32(str[0]), new RefMonster(){
			E_NAME = Convert.ToString(str[1]),
			E_RARE = Convert.ToInt32(str[2]),
			E_TYPE = Convert.ToInt32(str[3]),
			E_DAMAGE = Convert.ToInt32(str[4]),
			E_ATSP = Convert.ToInt32(str[5]),
			E_HP = Convert.ToInt32(str[6]),
			E_DEF = Convert.ToInt32(str[7]),
			E_GOLD = Convert.ToInt32(str[8]),
			E_GEM = Convert.ToInt32(str[9]),
			E_KEY = Convert.ToInt32(str[10])
		});
	}
	
	
	
}
