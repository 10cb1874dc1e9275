/*
 * Plays league games through the host's commands: each skip is the stone entering the circle zone,
 * a tap and the stone leaving, and a STONE_DEAD contact ends the game. The tests check the first
 * start's language and tutorial panels, then a game's meter, record, medal, tutorial step and
 * one-game boost.
 */
using UnityEngine;
using Xunit;

public class LeagueTests : Game
{
	static void Skips(int n)
	{
		for (int i = 0; i < n; i++) Run("trigger Stone STONE_CIRCLE", "tap", "leave Stone STONE_CIRCLE");
	}

	[Fact]
	public void Job01_FirstStartOpensLanguageAndTutorialThenRelabels()
	{
		Assert.Equal(500UL, Data.GetCoin());
		Assert.Equal("500", Text("DataManager.coinTxt"));
		Assert.True(Shown("UIManager.tutoPanel"));
		Assert.True(Shown("LocalManager.languagePanel"));
		GameObject before = Obj("DataManager");

		Run("LocalManager.ChangeLanguage 2");
		// A different DataManager object after the change shows that the language change replaced
		// the scene's objects.
		Assert.NotSame(before, Obj("DataManager"));
		Assert.Equal("State", Text("LocalManager.gameTxt[0]"));
		Assert.Equal("Start", Text("LocalManager.etcTxt[17]"));
		Assert.False(Shown("LocalManager.languagePanel"));

		Run("LocalManager.ButtonLanguage", "LocalManager.ChangeLanguage 1");
		Assert.Equal("상태", Text("LocalManager.gameTxt[0]"));
	}

	[Fact]
	public void Job13_LeagueRecordBestMedalTutorialAndBoost()
	{
		Run("DataManager.SetStone 10");
		Run("LeagueManager.ButtonLeagueStart");
		Assert.True(Shown("LeagueManager.leaguePanel"));
		Assert.False(Get<MonsterManager>().isMain);
		Assert.True(Obj("TrainManager.boyAnims[0]").GetComponent<Animator>().GetBool("ShootBoy"));
		Skips(30);
		Assert.False(Obj("TrainManager.boyAnims[0]").GetComponent<Animator>().GetBool("ShootBoy"));
		Run("tap");
		// Each skip counts one metre here: 30 skips show 30 M, and later 3 skips show 3 M without
		// the boost and 6 M with it.
		Assert.Equal("30 M", Text("LeagueManager.meterTxt"));
		Run("trigger Stone STONE_DEAD");

		Assert.Equal("30 M", Text("LeagueManager.resultMeterTxt"));
		Assert.Equal("30 M", Text("DataManager.bestMeterTxt"));
		Assert.Equal(1, Data.GetMedal(1));
		Assert.True(Shown("LeagueManager.resultPanel"));
		Assert.False(Shown("LeagueManager.leaguePanel"));
		Assert.True(Get<MonsterManager>().isMain);
		Assert.Equal(3, PlayerPrefs.GetInt("Tutorial"));
		Run("wait 2.6");
		// Stones go from the 10 set above to 110, a reward paid within 2.6 seconds of the result.
		Assert.Equal(110UL, Data.GetStone());

		// The boost doubles the distance per skip for one game only; a worse record keeps the best.
		Run("DataManager.SetGoldStone 20", "SkillManager.ButtonUseSkill 5", "LeagueManager.ButtonLeagueStart");
		Skips(3);
		Run("trigger Stone STONE_DEAD");
		Assert.Equal("6 M", Text("LeagueManager.resultMeterTxt"));
		Assert.Equal(30, Data.GetBestMeterScore());
		Assert.Equal(1, Data.GetMedal(1));
		// A stone speed back at 1 shows that the boost ended with that game.
		Assert.Equal(1f, Data.GetStoneSpeed());
		Run("LeagueManager.ButtonLeagueStart");
		Skips(3);
		Run("trigger Stone STONE_DEAD");
		Assert.Equal("3 M", Text("LeagueManager.resultMeterTxt"));
	}
}
