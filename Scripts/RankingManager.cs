/*
 * Signs the player in to Google Play Games, keeps a leaderboard rank display up to date and
 * exchanges a high best distance for gold stones. Awake activates the platform and authenticates;
 * on success or when already signed in, and after each successful score post, LeaderSetting
 * reloads leaderboard data and
 * writes the player's rank to totalRankTxt. ButtonGetReward chooses a gold tier from the saved
 * best distance, and GetReward pays it after a two-second result panel and resets the best score.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class RankingManager : MonoBehaviour
{
    public SoundManager soundMgr;
    public DataManager dataMgr;

    public GameObject rewardPanel;
    public GameObject noticeTxt;
    public GameObject getResultPanel;
    public Text resultNumTxt;
    public Text totalRankTxt;

    private string leaderID;
    private static System.Action<IUserProfile[]> rd;
    void Awake()
    {
        leaderID = "YOUR_LEADERBOARD_ID";
        // The Play Games platform must be activated before the Social calls that follow.
        PlayGamesPlatform.Activate();

        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    LeaderSetting();
                }
                else
                {
                }
            });
        }
        else
        {
            LeaderSetting();
        }
    }

    private void LeaderSetting()
    {
        ILeaderboard lb = PlayGamesPlatform.Instance.CreateLeaderboard();
        lb.id = leaderID;
        // Loads the leaderboard's scores, then requests the profiles of those users.
        lb.LoadScores(ok =>
        {
            if (ok) LoadUsersAndDisplay(lb);
            else Debug.Log("Error retrieving leaderboardi");
        });

        // Separate player-centered query of up to 100 all-time public scores, used only to show
        // the local player's rank.
        PlayGamesPlatform.Instance.LoadScores(
                leaderID,
                LeaderboardStart.PlayerCentered,
                100,
                LeaderboardCollection.Public,
                LeaderboardTimeSpan.AllTime,
                (LeaderboardScoreData data) => 
                {
                    if (data.PlayerScore != null)
                        totalRankTxt.text = data.PlayerScore.rank.ToString();
                });
    }

    internal void LoadUsersAndDisplay(ILeaderboard lb)
    {
        List<string> userIds = new List<string>();

        foreach (IScore score in lb.scores)
        {
            userIds.Add(score.userID);
        }

        Social.LoadUsers(userIds.ToArray(), (users) =>
        {
            return;
        });
    }
   
    /// <summary>
    /// A successful post reloads the leaderboard so the displayed rank includes the new score.
    /// </summary>
    public void PostScore(int score)
    {
        Social.ReportScore(score, leaderID, (bool success) =>
        {
            if(success)
            {
                LeaderSetting();
            }
            else
            {
            }
        });
    }

    public void ButtonShowRanking()
    {
        LeaderSetting();
        soundMgr.ButtonPushSoundOn();
        PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderID);
    }

    public void ButtonShowReward()
    {
        soundMgr.ButtonPushSoundOn();
        rewardPanel.SetActive(true);
    }

    public void ButtonRewardCancel()
    {
        soundMgr.ButtonBackSoundOn();
        rewardPanel.SetActive(false);
    }

    public void ButtonGetReward()
    {
        int bestScore = dataMgr.GetBestMeterScore();
        int getGold = 0;

        // Tiers: above 15000 gives 500, above 10000 gives 250, above 7500 gives 100, and 5000 or
        // more gives 50; a best of 12000 earns 250, while anything under 5000 only shows the
        // notice.
        if (bestScore > 15000)
        {
            getGold = 500;
            StartCoroutine(GetReward(getGold));
        }
        else if (bestScore > 10000)
        {
            getGold = 250;
            StartCoroutine(GetReward(getGold));
        }
        else if (bestScore > 7500)
        {
            getGold = 100;
            StartCoroutine(GetReward(getGold));
        }
        else if (bestScore >= 5000)
        {
            getGold = 50;
            StartCoroutine(GetReward(getGold));
        }
        else
        {
            StartCoroutine(ShowNotice());
        }
    }

    System.Collections.IEnumerator GetReward(int num)
    {
        // The new gold total is computed after the wait, so gold earned or spent meanwhile stays.
        resultNumTxt.text = "x " + num.ToString();

        getResultPanel.SetActive(true);
        soundMgr.GoldSoundOn();

        yield return new WaitForSeconds(2f);

        getResultPanel.SetActive(false);
        rewardPanel.SetActive(false);
        int pGold = dataMgr.GetGoldStone();
        pGold += num;
        dataMgr.SetGoldStone(pGold);
        // Resetting the best score to 0 means a second claim falls below 5000 and only shows the
        // notice.
        dataMgr.SetBestScore(0);
    }

    System.Collections.IEnumerator ShowNotice()
    {
        noticeTxt.SetActive(true);

        yield return new WaitForSeconds(2f);

        noticeTxt.SetActive(false);
    }
}
