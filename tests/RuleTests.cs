/*
 * Pins down the numbers and branches behind the game: amount formatting, stone level effects, the
 * gold-stone thresholds for skills, missions, pets and ranking tiers, and how a tapped ship leaves
 * MonsterManager's lists. Each fact sets state through Data setters or Run commands, then reads
 * buttons, texts, objects or private fields back.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : Game
{
	/// <summary>
	/// Amounts split into four-digit groups with a unit each: 10^4 is b or 만, 10^8 is c or 억, 10^12
	/// is d or 조. Zero groups are skipped, so 1000100000000 gives "1d1c". Whether the last group
	/// shows is fixed case by case: 100000005 keeps its 5, while 123456789 drops 6789.
	/// </summary>
	[Fact]
	public void ChangeNumberUnitsAndBoundaries()
	{
		(ulong amount, string english, string korean)[] longs = {
			(9999, "9999", "9999"), (10000, "1b", "1만"), (10001, "1b1", "1만1"), (1000001, "100b1", "100만1"),
			(100000000, "1c", "1억"), (100000005, "1c5", "1억5"), (123456789, "1c2345b", "1억2345만"),
			(1000000000000, "1d", "1조"), (1000000010000, "1d1b", "1조1만"), (1000100000000, "1d1c", "1조1억"),
			(1000100010000, "1d1c1b", "1조1억1만") };
		(int amount, string english, string korean)[] ints = {
			(9999, "9999", "9999"), (10001, "1b1", "1만1"), (1000001, "100b", "100만"), (200000000, "2c", "2억"),
			(200000003, "2c3", "2억3"), (200030000, "2c3b", "2억3만") };
		foreach (int language in new[] { 1, 2 })
		{
			// Language 1 expects the Korean units and 2 the letters, with no restart between them,
			// so the format follows the saved value at each call.
			PlayerPrefs.SetInt("PlayerLanguage", language);
			foreach (var n in longs) Assert.Equal(language == 1 ? n.korean : n.english, Data.ChangeNumber(n.amount));
			foreach (var n in ints) Assert.Equal(language == 1 ? n.korean : n.english, Data.ChangeNumber(n.amount));
		}
	}

	[Fact]
	public void StoneTypeScaleAndSpeedByStoneLevel()
	{
		(int level, int type, float scale)[] cases = { (0, 0, 1f), (9, 0, 1f), (10, 1, 0.9f), (45, 4, 0.65f), (69, 6, 0.5f), (99, 9, 0.3f), (150, 9, 0.3f) };
		// Type is the tens digit of the level, held at 9 from level 90 on: 45 gives 4 and 150
		// gives 9. Speed is 1 plus the type.
		foreach (var c in cases)
		{
			Data.SetStoneLevel(c.level);
			Assert.Equal(c.type, Data.GetStoneStatus());
			Assert.Equal(c.scale, Obj("DataManager.stoneImg").transform.localScale.y);
			Assert.Equal(1f + c.type, Data.GetStoneSpeed());
		}
		// Setting 150 leaves the level at its cap of 100, where even a trillion coins leave
		// stoneBtns[9] off.
		Assert.Equal(100, Data.GetStoneLevel());
		Run("DataManager.SetCoin 1000000000000");
		Assert.False(Enabled("StoneManager.stoneBtns[9]"));
	}

	[Fact]
	public void SkillPricesAndLocks()
	{
		bool[] Buttons() { return Enumerable.Range(0, 6).Select(i => Enabled("SkillManager.skillBtns[" + i + "]")).ToArray(); }
		Run("DataManager.SetGoldStone 4");
		// With 4 stones only skill 0 is on, with 10 all but skill 5, and with 20 all six plus the
		// new marker.
		Assert.Equal(new[] { true, false, false, false, false, false }, Buttons());
		Run("DataManager.SetGoldStone 10");
		Assert.Equal(new[] { true, true, true, true, true, false }, Buttons());
		Run("DataManager.SetGoldStone 20");
		Assert.True(Buttons().All(b => b));
		Assert.True(Shown("SkillManager.newImage"));

		// Skill 2 costs 5 (20 to 15). It stays off after use, though 15 still covers it, while
		// skill 1 stays on.
		Run("SkillManager.ButtonUseSkill 2");
		Assert.Equal(15, Data.GetGoldStone());
		Assert.False(Buttons()[2]);
		Assert.True(Buttons()[1]);

		Data.SetMobSkillLevel(4);
		Run("DataManager.SetGoldStone 4");
		Assert.Equal("5", Text("SkillManager.mobUpgradeTxt"));
		Assert.False(Buttons()[0]);
		Data.SetMobSkillLevel(50);
		Run("DataManager.SetGoldStone 1000");
		Assert.Equal("MAX", Text("SkillManager.mobUpgradeTxt"));
		Assert.False(Buttons()[0]);
		Run("DataManager.SetGoldStone 0");
		Assert.False(Shown("SkillManager.newImage"));
	}

	[Fact]
	public void MissionGoalsRewardsAndTheLastLevel()
	{
		// Mission 0 at level 10 needs 500000000000 coins, one more than first set, and pays 15.
		// After one clear it reads MAX and stays off.
		Data.SetMissionLevel(0, 10);
		Run("DataManager.SetCoin 499999999999");
		Assert.False(Enabled("MissionManager.missionBtns[0]"));
		Assert.Equal("15", Text("MissionManager.rewardTxt[0]"));
		Run("DataManager.SetCoin 500000000000", "MissionManager.ButtonClearMission 0");
		Assert.Equal(15, Data.GetGoldStone());
		Assert.Equal("MAX", Text("MissionManager.rewardTxt[0]"));
		Assert.False(Enabled("MissionManager.missionBtns[0]"));

		Data.SetMissionLevel(3, 8);
		Data.SetStoneLevel(90);
		Assert.True(Enabled("MissionManager.missionBtns[3]"));
		Run("MissionManager.ButtonClearMission 3");
		Assert.Equal("MAX", Text("MissionManager.rewardTxt[3]"));
		Assert.False(Enabled("MissionManager.missionBtns[3]"));

		Data.SetMissionLevel(2, 1);
		Run("DataManager.SetTrainLevel 14");
		Assert.False(Enabled("MissionManager.missionBtns[2]"));
		Run("DataManager.SetTrainLevel 15");
		Assert.True(Enabled("MissionManager.missionBtns[2]"));
		Assert.True(Shown("MissionManager.newImage"));
	}

	[Fact]
	public void PetPricesGrowAndStopAtLevelTen()
	{
		// Restart rebuilds the price texts from the stored levels: 100 for pet one and 300 for pet
		// two at level 2.
		Data.SetPetLevel(0, 2);
		Data.SetPetLevel(1, 2);
		Restart();
		Assert.Equal("100", Text("PetManager.upgradeTxt[0]"));
		Assert.Equal("300", Text("PetManager.upgradeTxt[1]"));
		// Upgrade numbers are 1-based. Pet one takes 100 of the 399, leaving 299, which is short
		// of pet two's 300, so pet two's level stays at 2.
		Run("DataManager.SetGoldStone 399", "PetManager.ButtonPetUpgrade 1", "PetManager.ButtonPetUpgrade 2");
		Assert.Equal(3, Data.GetPetLevel(0));
		Assert.Equal(2, Data.GetPetLevel(1));
		Assert.Equal(299, Data.GetGoldStone());

		Data.SetPetLevel(0, 10);
		Restart();
		Run("DataManager.SetGoldStone 10000", "PetManager.ButtonPetUpgrade 1");
		Assert.Equal(10, Data.GetPetLevel(0));
		Assert.Equal(10000, Data.GetGoldStone());
		Assert.Equal("MAX", Text("DataManager.petLvTxt[0]"));
	}

	[Fact]
	public void RankingRewardTiers()
	{
		(int best, int gold)[] tiers = { (15001, 500), (15000, 250), (10001, 250), (10000, 100), (7501, 100), (7500, 50), (5000, 50), (4999, 0) };
		// Above 15000 pays 500, above 10000 pays 250, above 7500 pays 100, from 5000 up pays 50,
		// and below that only a notice shows. A paid reward spends the best score to 0, and an
		// unpaid one keeps it.
		int total = 0;
		foreach (var t in tiers)
		{
			Run("DataManager.SetBestScore " + t.best, "RankingManager.ButtonGetReward");
			Assert.Equal(t.gold == 0, Shown("RankingManager.noticeTxt"));
			Run("wait 2.1");
			total += t.gold;
			Assert.Equal(total, Data.GetGoldStone());
			Assert.Equal(t.gold == 0 ? t.best : 0, Data.GetBestMeterScore());
		}
	}

	[Fact]
	public void TappedShipLeavesAllFourListsAndStopsWhileHit()
	{
		MonsterManager mobs = Get<MonsterManager>();
		IList List(string name) { return (IList)typeof(MonsterManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mobs); }
		string[] lists = { "mobs", "mobSide", "mobSpeed", "mobHitLock" };
		Run("wait 50");
		Assert.Equal(2, List("mobs").Count);
		GameObject hit = (GameObject)List("mobs")[0], other = (GameObject)List("mobs")[1];
		// After fifty seconds there are two ships. The tapped one is locked and stands still while
		// the other keeps moving. A second later it is destroyed, and every list drops the entry
		// at the same index, so the other ship moves to index 0.
		Run("tap " + hit.name);
		Assert.True((bool)List("mobHitLock")[0]);
		float x = hit.transform.position.x, otherX = other.transform.position.x;
		Run("wait 0.5");
		Assert.Equal(x, hit.transform.position.x);
		Assert.NotEqual(otherX, other.transform.position.x);
		Run("wait 1");
		Assert.True(hit == null);
		Assert.All(lists, l => Assert.Single(List(l)));
		Assert.Same(other, List("mobs")[0]);
	}
}
