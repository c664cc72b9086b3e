/*
 * Holds the player's GameData for every scene. On creation it loads the save through
 * PlayerPrefsPro2, or starts a new one; SaveData stores it again. The cloud save is the Play Games
 * snapshot USERDATA_GHS holding the same encrypted string, and the snapshot's answers reach the
 * options screen: saveend, loadend with the data, loadend_error.
 */
using UnityEngine;
using Prime31;

public class DataManager : Singleton<DataManager>
{
	const string SECRET_KEY = "GHS_USERDATA_SECRET";
	public const string DATA_KEY = "GAMEDATA";
	const string SNAPSHOT_NAME = "USERDATA_GHS";

	public GameData gameData;

	void Awake()
	{
		PlayerPrefsPro2.Init(SECRET_KEY);
		if (PlayerPrefsPro2.HasKey(DATA_KEY))
			gameData = PlayerPrefsPro2.GetClass<GameData>(DATA_KEY);
		else
			gameData = new GameData();

		PlayGameServices.snapshotSavedEvent += SnapshotSaved;
		PlayGameServices.snapshotLoadedEvent += SnapshotLoaded;
		PlayGameServices.snapshotLoadFailedEvent += SnapshotLoadFailed;
	}

	void OnDestroy()
	{
		PlayGameServices.snapshotSavedEvent -= SnapshotSaved;
		PlayGameServices.snapshotLoadedEvent -= SnapshotLoaded;
		PlayGameServices.snapshotLoadFailedEvent -= SnapshotLoadFailed;
	}

	public void SaveData()
	{
		PlayerPrefsPro2.SetClass(DATA_KEY, gameData);
	}

	public void SaveData_Cloud()
	{
		PlayGameServices.saveSnapshot(SNAPSHOT_NAME, PlayerPrefsPro2.GetStringData(DATA_KEY, gameData));
	}

	public void LoadData_Cloud(string data)
	{
		gameData = PlayerPrefsPro2.GetClass_String<GameData>(DATA_KEY, data);
		SaveData();
	}

	void SnapshotSaved()
	{
		Game_Script_Option.instance.SendMessage("saveend");
	}

	void SnapshotLoaded(string data)
	{
		Game_Script_Option.instance.SendMessage("loadend", data);
	}

	void SnapshotLoadFailed(string error)
	{
		Game_Script_Option.instance.SendMessage("loadend_error");
	}
}
