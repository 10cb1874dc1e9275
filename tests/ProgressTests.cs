/*
 * Checks the player's economy through typed commands and direct DataManager calls, reading values
 * back from DataManager and from the scene's text, slider, image and button objects. Restart
 * quits, which saves the player data, and loads Main again, so a test can check what a returning
 * player keeps. Some tests reseed Random or wait fixed seconds so that chance rolls and
 * once-a-second payouts land on known values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 2 to 6, 9, 10, 12 and 23: what the player earns and spends.
public class ProgressTests : Game
{
	[Fact]
	public void Job02_ReturningPlayerGetsSavedProgressBack()
	{
		Run("LocalManager.ChangeLanguage 2", "DataManager.SetCoin 12345", "DataManager.SetStone 77", "DataManager.SetStoneLevel 12",
			"DataManager.SetTrainLevel 3", "DataManager.SetGoldStone 60", "DataManager.SetBestScore 40", "PetManager.ButtonPetUpgrade 1");
		Data.SetMedal(2, 4);
		Data.SetTrainSkillLevel(1, 5);
		Data.SetMissionLevel(0, 2);
		Restart();

		Assert.Equal(12345UL, Data.GetCoin());
		Assert.Equal(77UL, Data.GetStone());
		Assert.Equal(12, Data.GetStoneLevel());
		Assert.Equal(3, Data.GetTrainLevel());
		// 60 gold stones were set and 10 are kept, so the pet upgrade before the restart spent 50.
		Assert.Equal(10, Data.GetGoldStone());
		Assert.Equal(40, Data.GetBestMeterScore());
		Assert.Equal(4, Data.GetMedal(2));
		Assert.Equal(5, Data.GetTrainSkillLevel(1));
		Assert.Equal(2, Data.GetMissionLevel(0));
		Assert.Equal(1, Data.GetPetLevel(0));
		// 2.3 comes from stone level 12 with training level 3; compare 2 for stone level 10 alone
		// and 1.1 for training level 1 alone.
		Assert.Equal(2.3f, Data.GetStoneSpeed(), 4);
		Assert.Equal("State", Text("LocalManager.gameTxt[0]"));
		Assert.False(Shown("UIManager.tutoPanel"));
		Assert.True(Shown("PetManager.petChicken"));
	}

	[Fact]
	public void Job03_PickingFillsTheBarGivesStonesAndTheRareGoldStone()
	{
		Run("TrainManager.ButtonMode");
		Assert.True(Shown("TrainManager.pickStonePanel"));
		for (int i = 0; i < 9; i++) Run("StoneManager.AddStonePick");
		Assert.Equal("9/10", Text("StoneManager.stoneExpTxt"));
		// The tenth pick fills the bar of 10: it pays one stone and the slider drops back to 0, so
		// 100 picks give 10 stones.
		Run("StoneManager.AddStonePick");
		Assert.Equal(1UL, Data.GetStone());
		Assert.Equal(0f, Obj("StoneManager.stoneExpSlider").GetComponent<Slider>().value);
		for (int i = 0; i < 90; i++) Run("StoneManager.AddStonePick");
		Assert.Equal(10UL, Data.GetStone());
		Assert.True(Shown("DataManager.tutoText2"));
		Assert.False(Shown("DataManager.tutoText1"));

		// Seed 146 makes the next pick win the rare gold stone, which is paid only after about a
		// second, hence the check of 0 before the wait.
		UnityEngine.Random.InitState(146);
		Run("StoneManager.AddStonePick");
		Assert.Equal(0, Data.GetGoldStone());
		Run("wait 1.02");
		Assert.Equal(1, Data.GetGoldStone());
		Assert.Equal(0, Data.GetStoneExp());

		// Picking does nothing in train mode.
		Run("TrainManager.ButtonMode", "StoneManager.AddStonePick");
		Assert.Equal(0, Data.GetStoneExp());
	}

	[Fact]
	public void Job04_UpgradingTheStoneForCoins()
	{
		Run("StoneManager.ButtonUpgradeStone 0");
		Assert.Equal(0UL, Data.GetCoin());
		Assert.Equal(1, Data.GetStoneLevel());
		Assert.Equal("Lv.2", Text("StoneManager.stoneLvTxt[0]"));
		Run("TrainManager.ButtonMode", "StoneManager.AddStonePick");
		Assert.Equal(2, Data.GetStoneExp());

		Data.SetStoneLevel(9);
		Run("DataManager.SetCoin 20000", "StoneManager.ButtonUpgradeStone 0");
		Assert.Equal(10, Data.GetStoneLevel());
		// Level 10 is where the stone's status first changes: status 1, speed 2 and the second
		// stone image.
		Assert.Equal(1, Data.GetStoneStatus());
		Assert.Equal(2f, Data.GetStoneSpeed());
		Assert.Equal("DataManager.stoneImgs[1]", Obj("DataManager.stoneImg").GetComponent<Image>().sprite.name);
		Assert.True(Data.GetCoin() < 20000UL);
	}

	[Fact]
	public void Job05_TrainingRaisesTheTrainingLevel()
	{
		Run("TrainManager.AddTrain");
		Assert.Equal(0UL, Data.GetTrainExp());
		Run("TrainManager.ButtonUpgradeTrain 0");
		Assert.Equal(425UL, Data.GetCoin());
		for (int i = 0; i < 4; i++) Run("TrainManager.AddTrain");
		// Four taps give 44, so 11 a tap, and the fifth tap reaches level 1.
		Assert.Equal(44UL, Data.GetTrainExp());
		Assert.Equal(0, Data.GetTrainLevel());
		Run("TrainManager.AddTrain");
		Assert.Equal(1, Data.GetTrainLevel());
		Assert.Equal(1.1f, Data.GetStoneSpeed());
		Assert.Equal("Lv.1", Text("DataManager.trainLvTxt"));
		Assert.Equal("10", Text("UIManager.shopCoinGoldTxt"));
		Assert.Contains(Engine.All(), g => g.name == "LevelUpText(Clone)");

		// High up, where the bar's float cannot hold one tap's 11, the taps still reach the level.
		Run("DataManager.SetTrainLevel 54", "DataManager.SetTrainExp " + (308128608 - 110));
		// The experience is set 110 below 308128608, a gap that ten taps of 11 close exactly.
		Restart();
		for (int i = 0; i < 10; i++) Run("TrainManager.AddTrain");
		Assert.Equal(55, Data.GetTrainLevel());
	}

	[Fact]
	public void Job06_TrainingUpgradesUnlockByLevelTrainPerSecondAndEvolve()
	{
		Run("DataManager.SetTrainLevel 29", "DataManager.SetCoin 1000000");
		Assert.True(Enabled("TrainManager.trainBtns[1]"));
		Assert.False(Enabled("TrainManager.trainBtns[2]"));
		Run("DataManager.SetTrainLevel 30", "DataManager.SetCoin 1000000");
		Restart();
		// Level 30 opens the third training upgrade while the fourth stays locked; at 29 only the
		// second was open.
		Assert.True(Enabled("TrainManager.trainBtns[2]"));
		Assert.False(Enabled("TrainManager.trainBtns[3]"));

		Run("TrainManager.ButtonUpgradeTrain 2", "wait 1.02");
		// Upgrade 2 trains once a second: 11 experience after one second with no tap.
		Assert.Equal(11UL, Data.GetTrainExp());
		Run("TrainManager.ButtonUpgradeTrain 1", "TrainManager.AddTrain");
		Assert.Equal(11UL + 43UL, Data.GetTrainExp());

		Data.SetTrainSkillLevel(0, 99);
		Assert.True(Shown("TrainManager.boyCharacter[1]"));
		Assert.False(Shown("TrainManager.boyCharacter[0]"));
		Data.SetTrainSkillLevel(1, 99);
		Assert.True(Shown("TrainManager.boyCharacter[2]"));
		Assert.False(Shown("TrainManager.boyCharacter[1]"));
	}

	[Fact]
	public void Job09_MissionsEnableTheirButtonAndPayGoldStones()
	{
		Run("LocalManager.ChangeLanguage 2", "DataManager.SetCoin 9999");
		Assert.False(Enabled("MissionManager.missionBtns[0]"));
		Run("DataManager.SetCoin 10000");
		Assert.True(Enabled("MissionManager.missionBtns[0]"));
		// In this language b stands for ten thousand, as Job23's 1c2345b for 123456789 shows, so
		// 1B is the 10000 coins set above.
		Assert.Equal("Collect 1B coin", Text("MissionManager.missionInfoTxt[0]"));
		Run("MissionManager.ButtonClearMission 0");
		Assert.Equal(1, Data.GetGoldStone());
		Assert.Equal("Collect 10B coin", Text("MissionManager.missionInfoTxt[0]"));
		Assert.Equal("2", Text("MissionManager.rewardTxt[0]"));
		Assert.False(Enabled("MissionManager.missionBtns[0]"));
		Run("DataManager.SetBestScore 100");
		Assert.True(Enabled("MissionManager.missionBtns[4]"));
	}

	[Fact]
	public void Job10_SkillsForGoldStones()
	{
		Run("LocalManager.ChangeLanguage 2", "DataManager.SetGoldStone 100", "SkillManager.ButtonUseSkill 0");
		Assert.Equal(2, Data.GetMobSkillLevel());
		Assert.Equal(99, Data.GetGoldStone());
		Assert.StartsWith("24.5", Text("SkillManager.mobRewardTxt"));

		Run("TrainManager.ButtonUpgradeTrain 0", "SkillManager.ButtonUseSkill 1", "TrainManager.AddTrain");
		// Skill 1 costs 5 gold stones and doubles a tap from 11 to 22; after 30.1 seconds its
		// button reopens and a tap adds 11 again, 33 in all.
		Assert.Equal(94, Data.GetGoldStone());
		Assert.Equal(22UL, Data.GetTrainExp());
		Assert.False(Enabled("SkillManager.skillBtns[1]"));
		Run("wait 30.1", "TrainManager.AddTrain");
		Assert.True(Enabled("SkillManager.skillBtns[1]"));
		Assert.Equal(33UL, Data.GetTrainExp());

		Run("SkillManager.ButtonUseSkill 3", "wait 1");
		// Skill 3 costs 10 gold stones and adds experience within a second with no tap; its button
		// reopens within 60 more seconds.
		Assert.Equal(84, Data.GetGoldStone());
		Assert.True(Data.GetTrainExp() > 33UL);
		Assert.False(Enabled("SkillManager.skillBtns[3]"));
		Run("wait 60");
		Assert.True(Enabled("SkillManager.skillBtns[3]"));

		Run("TrainManager.ButtonMode", "SkillManager.ButtonUseSkill 2", "StoneManager.AddStonePick");
		Assert.Equal(2, Data.GetStoneExp());
		Run("SkillManager.ButtonUseSkill 4", "wait 2");
		Assert.True(Data.GetStone() >= 1UL);
		// Skills 2 and 4 together cost 15 gold stones, 84 down to 69.
		Assert.Equal(69, Data.GetGoldStone());
		Assert.False(Enabled("SkillManager.skillBtns[4]"));
		Run("wait 58.2");
		Assert.True(Enabled("SkillManager.skillBtns[4]"));
	}

	[Fact]
	public void Job12_MedalsEarnCoinsEverySecond()
	{
		for (int kind = 1; kind <= 4; kind++) Data.SetMedal(kind, 1);
		// Four medals at level 1 pay 835 coins a second, so one second later the 500 starting
		// coins have grown by exactly that.
		Assert.Equal("835", Text("AutoManager.autoCoinTxt"));
		Run("wait 1.02");
		Assert.Equal(500UL + 835UL, Data.GetCoin());
	}

	[Fact]
	public void Job23_AmountsInTheUnitsOfTheLanguage()
	{
		Run("LocalManager.ChangeLanguage 2", "DataManager.SetCoin 123456789");
		// 1c is 1 × 10^8 and 2345b is 2345 × 10^4, together 123456789.
		Assert.Equal("1c2345b", Text("DataManager.coinTxt"));
		Run("LocalManager.ButtonLanguage", "LocalManager.ChangeLanguage 1");
		Assert.Equal("1억2345만", Text("DataManager.coinTxt"));
	}
}
