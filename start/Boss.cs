/*
 * The boss dungeon scene that Loading_toboss leads to: the five heroes against the dungeon's
 * monsters (Hero0..Hero4, Enemy0..Enemy4), its ground, music, potions and screens.
 */
using System.Linq;
using UnityEngine;

namespace Start
{
	static partial class Scenes
	{
		static void BuildBoss()
		{
			Camera();
			ObjectManager(true);
			Effects();
			// Heroes are built before enemies, and each call makes its own parent object.
			// Gamescript_Boss below reads each side's parent from fighter 0.
			MonsterScript_bossmode[] heroes = Side<MonsterScript_bossmode>(true);
			MonsterScript_bossmode[] enemies = Side<MonsterScript_bossmode>(false);
			GameObject map = Map(true);

			Potion_Boss_Script potion = new GameObject("Potion_Boss_Script").AddComponent<Potion_Boss_Script>();
			potion.PlayerSc = heroes;
			potion.Speed_Afterbar = 50f;
			Blank.Fill(potion);
			InGameBgm_Boss bgm = Blank.Object<InGameBgm_Boss>();
			// The clip's name is what show prints as music while this source plays, so the boss
			// fight reports Bgm_Boss.
			bgm.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "Bgm_Boss" };

			Gamescript_Boss game = new GameObject("Gamescript_Boss").AddComponent<Gamescript_Boss>();
			game.ATTIME = 100;
			game.PLAYEROB = heroes.Select(h => h.gameObject).ToArray();
			game.ENEMYOB = enemies.Select(e => e.gameObject).ToArray();
			game.PlayerOb_All = heroes[0].transform.parent.gameObject;
			game.EnemyOb_All = enemies[0].transform.parent.gameObject;
			game.OB_MAP = map;
			// Heroes are numbered from their index plus one, so Hero0 gets MonsterNum 1 and Hero4
			// gets 5; enemies keep the default.
			game.Player_Data = Enumerable.Range(0, 5).Select(i => new Gamescript_Boss.MonsterClass { MonsterNum = i + 1 }).ToArray();
			game.Enemy_Data = Enumerable.Range(0, 5).Select(i => new Gamescript_Boss.MonsterClass()).ToArray();
			game.UI_BOSS_OUT = Blank.Effect("UI_BOSS_OUT");
			Blank.Fill(game);
			// The result labels move under the clear and over screens. They then count as active
			// only while their screen is, and show UI_CLEAR or show UI_OVER lists them.
			game.Label_DungeonNumb_Clear.transform.SetParent(game.UI_CLEAR.transform);
			game.Label_DungeonNumb_Over.transform.SetParent(game.UI_OVER.transform);
			game.OB_CHEST.SetActive(false);
		}
	}
}
