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
			GameObject playerAll = new GameObject("PlayerOb_All");
			GameObject enemyAll = new GameObject("EnemyOb_All");
			MonsterScript_bossmode[] heroes = Enumerable.Range(0, 5).Select(i => Unit<MonsterScript_bossmode>(playerAll, true, i)).ToArray();
			MonsterScript_bossmode[] enemies = Enumerable.Range(0, 5).Select(i => Unit<MonsterScript_bossmode>(enemyAll, false, i)).ToArray();

			GameObject map = new GameObject("OB_MAP");
			GameObject ground = Blank.Child(map, "GroundTile");
			ground.AddComponent<SpriteRenderer>();
			Blank.Add<GroundTile>(ground, ("SpriteTile", 10)).bool_bossmode = true;

			Potion_Boss_Script potion = new GameObject("Potion_Boss_Script").AddComponent<Potion_Boss_Script>();
			potion.PlayerSc = heroes;
			potion.Speed_Afterbar = 50f;
			Blank.Fill(potion);
			InGameBgm_Boss bgm = Blank.Object<InGameBgm_Boss>();
			bgm.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "Bgm_Boss" };

			Gamescript_Boss game = new GameObject("Gamescript_Boss").AddComponent<Gamescript_Boss>();
			game.ATTIME = 100;
			game.PLAYEROB = heroes.Select(h => h.gameObject).ToArray();
			game.ENEMYOB = enemies.Select(e => e.gameObject).ToArray();
			game.PlayerOb_All = playerAll;
			game.EnemyOb_All = enemyAll;
			game.OB_MAP = map;
			game.Player_Data = Enumerable.Range(0, 5).Select(i => new Gamescript_Boss.MonsterClass { MonsterNum = i + 1 }).ToArray();
			game.Enemy_Data = Enumerable.Range(0, 5).Select(i => new Gamescript_Boss.MonsterClass()).ToArray();
			game.UI_BOSS_OUT = Blank.Effect("UI_BOSS_OUT");
			Blank.Fill(game);
			game.OB_CHEST.SetActive(false);
		}
	}
}
