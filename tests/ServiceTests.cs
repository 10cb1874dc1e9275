/*
 * Drives ranking, ads, sharing, sound and screen changes through Run commands. It checks both game
 * state and the lines recorded in log, so those log strings are part of what each feature must
 * produce.
 */
using System.IO;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using Xunit;

// Jobs 14 to 19, 21 and 22: ranking, ads, sharing, sound and the screens.
public class ServiceTests : Game
{
	[Fact]
	public void Job14_RankingShowsRankPostsBestAndTradesItForGold()
	{
		Assert.Equal("1", Text("RankingManager.totalRankTxt"));
		Run("DataManager.SetBestScore 20000", "RankingManager.ButtonShowRanking");
		Assert.Contains(log, l => l.StartsWith("leaderboard YOUR_LEADERBOARD_ID: 1. player ") && l.EndsWith(" 20000"));

		Run("RankingManager.ButtonShowReward");
		Assert.True(Shown("RankingManager.rewardPanel"));
		Run("RankingManager.ButtonRewardCancel");
		Assert.False(Shown("RankingManager.rewardPanel"));

		// 20000 is in the top tier, so the result reads x 500. After the panel's wait the stones
		// are credited, the best score drops to 0 and the panel closes.
		Run("RankingManager.ButtonShowReward", "RankingManager.ButtonGetReward");
		Assert.True(Shown("RankingManager.getResultPanel"));
		Assert.Equal("x 500", Text("RankingManager.resultNumTxt"));
		Run("wait 2.1");
		Assert.Equal(500, Data.GetGoldStone());
		Assert.Equal(0, Data.GetBestMeterScore());
		Assert.False(Shown("RankingManager.rewardPanel"));

		// With no best score left to spend, a notice shows for about two seconds and no stones are
		// added.
		Run("RankingManager.ButtonGetReward");
		Assert.True(Shown("RankingManager.noticeTxt"));
		Run("wait 2.1");
		Assert.False(Shown("RankingManager.noticeTxt"));
		Assert.Equal(500, Data.GetGoldStone());
	}

	[Fact]
	public void Job15_RewardedVideoGivesThreeToTenGoldStones()
	{
		Run("AdsManager.ShowRewardedAd");
		Assert.True(Shown("AdsManager.resultPanel"));
		int gold = Data.GetGoldStone();
		// The reward is random, from 3 to 10 inclusive, and the text shows it as "x" plus the
		// amount.
		Assert.InRange(gold, 3, 10);
		Assert.Equal("x " + gold, Text("AdsManager.goldNumTxt"));
		Run("wait 2.1");
		Assert.False(Shown("AdsManager.resultPanel"));
	}

	[Fact]
	public void Job16_BannerAtStartAndInterstitialOnRequest()
	{
		Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID", log);
		Run("AdmobManager.ShowInter");
		Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID", log);
	}

	[Fact]
	public void Job17_FacebookLinkGiftShareAndReview()
	{
		Assert.True(FB.IsInitialized);
		Assert.True(Shown("FBManager.fbGoodButton"));
		Run("FBManager.ButtonFbLink");
		Assert.Contains("open https://www.facebook.com/samplestudiopage", log);
		// The link gift is 5 stones, and it swaps the link button for the review button.
		Assert.Equal(5, Data.GetGoldStone());
		Assert.False(Shown("FBManager.fbGoodButton"));
		Assert.True(Shown("FBManager.reviewButton"));

		// The swap holds across a language change, and language 2 selects the English share texts
		// checked below.
		Run("LocalManager.ChangeLanguage 2", "DataManager.SetBestScore 30");
		Assert.True(Shown("FBManager.reviewButton"));
		Assert.False(Shown("FBManager.fbGoodButton"));
		Run("FBManager.ButtonShareFriends", "FBManager.ButtonShowScoreFriends", "FBManager.ButtonReview");
		Assert.Contains(log, l => l.StartsWith("share ") && l.EndsWith("It's great fun! Be careful because you can be addicted!"));
		Assert.Contains(log, l => l.StartsWith("share ") && l.EndsWith("| It's my best record! | Best : 30"));
		Assert.StartsWith("open https://play.google.com/store/apps/details?id=", log.Last());
	}

	[Fact]
	public void Job18_MuteChoicesAreKeptAndUnmutingPlaysMusic()
	{
		AudioSource Source(string name) { return Obj("SoundManager." + name).GetComponent<AudioSource>(); }
		Run("UIManager.ButtonBGM", "UIManager.ButtonSFX");
		Assert.True(Source("bgmAudioSource").mute);
		Assert.True(Source("sfxAudioSource").mute);
		Restart();
		Assert.True(Source("bgmAudioSource").mute);
		Assert.True(Source("sfxAudioSource").mute);
		log.Clear();
		Run("UIManager.ButtonBGM");
		Assert.False(Source("bgmAudioSource").mute);
		// Cutting the last two characters drops the track index and bracket. So unmuting music
		// must log exactly one main track play, whichever single-digit index it picks.
		Assert.Equal(new[] { "sound SoundManager.mainBack[" }, log.Select(l => l.Substring(0, l.Length - 2)));
		Run("UIManager.ButtonSFX", "UIManager.ButtonSetting");
		Assert.Equal("sound SoundManager.buttonPushSound", log.Last());
	}

	[Fact]
	public void Job19_ScreensTabsTutorialSettingsAndShop()
	{
		Run("UIManager.ButtonContents 2");
		Assert.True(Shown("UIManager.contentsPanel[2]"));
		Assert.False(Shown("UIManager.contentsPanel[0]"));
		// The chosen tab turns to a red of 114/255, and the others stay white.
		Assert.Equal(114f / 255f, Obj("UIManager.contentsButton[2]").GetComponent<UnityEngine.UI.Image>().color.r, 4);
		Assert.Equal(1f, Obj("UIManager.contentsButton[0]").GetComponent<UnityEngine.UI.Image>().color.r);

		Run("UIManager.ButtonTutorial 1", "UIManager.ButtonTutorial 3");
		Assert.False(Shown("UIManager.tutorialPanels[1]"));
		Assert.True(Shown("UIManager.tutorialPanels[3]"));
		Run("UIManager.ButtonSetting");
		Assert.True(Shown("UIManager.setPanel"));
		Run("UIManager.ButtonClose 2", "UIManager.ButtonClose 3");
		Assert.False(Shown("UIManager.setPanel"));
		Assert.False(Shown("UIManager.tutoPanel"));
		Run("UIManager.ButtonTuto");
		Assert.True(Shown("UIManager.tutoPanel"));

		Assert.Equal("0", Text("UIManager.shopStoneGoldTxt"));
		Run("DataManager.SetTrainLevel 5");
		Assert.Equal("50", Text("UIManager.shopStoneGoldTxt"));
		// The stone price is 500 times 1.1^k summed for k from 0 to level minus 1, plus 1. At
		// level 5, 500 × 0.61051 / 0.1 + 1 is about 3053.55, which the cast cuts to 3053.
		Assert.Equal(Data.ChangeNumber((ulong)(500.0f * (Mathf.Pow(1.1f, 5) - 1) / 0.1f + 1)), Text("UIManager.shopStoneTxt"));
	}

	[Fact]
	public void Job21_BackKeyAsksThenQuitSaves()
	{
		Run("key escape");
		Assert.True(Shown("MonsterManager.quitPanel"));
		Run("MonsterManager.ButtonQuitCancel");
		Assert.False(Shown("MonsterManager.quitPanel"));
		Run("DataManager.SetCoin 777", "MonsterManager.ButtonQuit");
		Assert.True(Engine.quit);
		// Quitting writes the preferences out, one tab-separated key and value per line.
		Assert.Contains("PlayerCoin\t777", File.ReadAllLines(Engine.PrefsFile));
	}

	[Fact]
	public void Job22_ResetStartsAgainAsANewPlayer()
	{
		Run("LocalManager.ChangeLanguage 2", "DataManager.SetCoin 9999", "DataManager.SetGoldStone 9", "DataManager.ButtonReset");
		// Reset gives back the new-player state of 500 coins, no stones and no language, so the
		// language choice and the tutorial show again.
		Assert.Equal(500UL, Data.GetCoin());
		Assert.Equal(0, Data.GetGoldStone());
		Assert.False(PlayerPrefs.HasKey("PlayerLanguage"));
		Assert.True(Shown("LocalManager.languagePanel"));
		Assert.True(Shown("UIManager.tutoPanel"));
	}
}
