/*
 * Checks what moves on screen as game time passes: timed ship spawns and their coin payouts, the
 * bonus creature cycle, pets that earn stones and turn at their zone, and the day, sunset and
 * night backgrounds. Each wait advances time, so the spawn counts rest on these intervals.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 7, 8, 11 and 20: what moves on the screen.
public class WorldTests : Game
{
	[Fact]
	public void Job07_ShipsComeOnScheduleAndPayCoinsWhenHit()
	{
		Run("wait 25");
		GameObject ship = Assert.Single(GameObject.FindGameObjectsWithTag("MONSTER"));
		float x = ship.transform.position.x;
		Run("wait 1");
		Assert.NotEqual(x, ship.transform.position.x);

		Run("tap MONSTER", "wait 1.5");
		Assert.True(ship == null);
		// A hit ship is gone after 1.5 seconds and pays 2500 to 7501 coins on top of the 500 a new
		// player starts with.
		Assert.InRange(Data.GetCoin(), 500UL + 2500UL, 500UL + 7501UL);

		Run("wait 25");
		ship = Assert.Single(GameObject.FindGameObjectsWithTag("MONSTER"));
		// Reaching the disappear zone destroys an untouched ship.
		Run("trigger " + ship.name + " DISAPPEAR_ZONE");
		Assert.True(ship == null);

		// A ship being hit is left to its hit sequence: a second tap on it, or a league start
		// while it or another is being hit, neither fails nor cuts the sequence short.
		Run("wait 50");
		GameObject[] ships = GameObject.FindGameObjectsWithTag("MONSTER");
		Assert.Equal(2, ships.Length);
		// Renaming the second ship lets tap commands tell it apart from the first.
		ships[1].name = "ship B";
		Run("tap " + ships[0].name, "wait 0.8", "tap " + ships[0].name, "tap ship B", "LeagueManager.ButtonLeagueStart", "wait 1.5");
		Assert.True(ships[0] == null && ships[1] == null);
	}

	[Fact]
	public void Job08_BonusCreatureGivesAGoldStoneOrLeaves()
	{
		Run("wait 60.1");
		// The bonus creature comes at 60 seconds and raises isGoldSpawn until it is tapped.
		GameObject gold = GameObject.FindGameObjectsWithTag("GOLD_MONSTER").Single();
		Assert.True(Get<MonsterManager>().isGoldSpawn);
		Run("tap GOLD_MONSTER", "wait 0.6");
		Assert.Equal(1, Data.GetGoldStone());
		Assert.False(Get<MonsterManager>().isGoldSpawn);
		Assert.True(gold == null);

		// Leaving by the zone or by DisappearDolphine clears the flag and pays nothing, so the
		// stones stay at 1.
		Run("wait 59.5");
		gold = GameObject.FindGameObjectsWithTag("GOLD_MONSTER").Single();
		Run("trigger " + gold.name + " DISAPPEAR_ZONE");
		Assert.True(gold == null);
		Assert.False(Get<MonsterManager>().isGoldSpawn);

		Run("wait 60");
		gold = GameObject.FindGameObjectsWithTag("GOLD_MONSTER").Single();
		Run(gold.name + ".DisappearDolphine", "wait 1.02");
		Assert.True(gold == null);
		Assert.Equal(1, Data.GetGoldStone());

		// A type 3 left alone is gone when the next one comes, and moves that one no more.
		Run("wait 119");
		Assert.Equal("GoldMonster3(Clone)", GameObject.FindGameObjectsWithTag("GOLD_MONSTER").Single().name);
		Run("wait 60");
		gold = GameObject.FindGameObjectsWithTag("GOLD_MONSTER").Single();
		float x = gold.transform.position.x;
		Run("wait 1");
		Assert.True(gold.transform.position.x < x);
	}

	[Fact]
	public void Job11_PetsAddStonesWanderAndTurnAtTheirZone()
	{
		Run("PetManager.ButtonPet");
		Assert.True(Shown("PetManager.petPanel"));
		Run("PetManager.ButtonPetClose");
		Assert.False(Shown("PetManager.petPanel"));

		// The first pet costs 50, so 49 fails and 250 leaves 200. Two seconds later the stones
		// read 2, with the chicken at negative x.
		Run("DataManager.SetGoldStone 49", "PetManager.ButtonPetUpgrade 1");
		Assert.Equal(0, Data.GetPetLevel(0));
		Run("DataManager.SetGoldStone 250", "PetManager.ButtonPetUpgrade 1");
		Assert.Equal(200, Data.GetGoldStone());
		Assert.True(Shown("PetManager.petChicken"));
		Run("wait 2.1");
		Assert.Equal(2UL, Data.GetStone());
		Assert.True(Obj("PetManager.petChicken").transform.position.x < 0);

		Run("PetManager.ButtonPetUpgrade 2");
		Assert.Equal(0, Data.GetGoldStone());
		Assert.Equal(1, Data.GetPetLevel(1));
		Assert.True(Shown("PetManager.petDuck"));

		Run("trigger PetManager.chickenBody PETCOL");
		// A quaternion's y is the sine of half the turn about Y, so 1 means turned 180 degrees and
		// 0 means turned back. Each PETCOL trigger flips the body.
		Assert.Equal(1f, Obj("PetManager.chickenBody").transform.rotation.y);
		Run("trigger PetManager.chickenBody PETCOL");
		Assert.Equal(0f, Obj("PetManager.chickenBody").transform.rotation.y);
	}

	[Fact]
	public void Job20_BackgroundTurnsDaySunsetNightAndDay()
	{
		SpriteRenderer sunset = Obj("BackgroundManager.sunSetSprite").GetComponent<SpriteRenderer>();
		// Each BackAnim step gets 4.5 seconds. After the day step the day sprite is dimmed to a
		// red of 150/255 and the sunset sprite is at full.
		Run("BackAnim.ShowOffDaySun", "wait 4.5");
		Assert.False(Shown("BackgroundManager.daySunBack"));
		Assert.True(Shown("BackgroundManager.sunSetBack"));
		Assert.Equal(150f / 255f, Obj("BackgroundManager.daySprite").GetComponent<SpriteRenderer>().color.r, 3);
		Assert.Equal(1f, sunset.color.r);

		Run("BackAnim.ShowOffSunsetSun", "wait 4.5");
		Assert.False(Shown("BackgroundManager.sun"));
		Assert.True(Shown("BackgroundManager.nightBack"));
		Assert.True(Shown("BackgroundManager.moon"));

		Run("BackAnim.ShowOffNightmoon", "wait 4.5");
		Assert.True(Shown("BackgroundManager.daySunBack"));
		Assert.True(Shown("BackgroundManager.sun"));
		Assert.False(Shown("BackgroundManager.moon"));
		Assert.False(Shown("BackgroundManager.nightBack"));
	}
}
