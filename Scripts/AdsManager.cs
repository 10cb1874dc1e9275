/*
 * Plays a Unity rewarded video ad on a button press and, if the player watches it to the end, adds
 * a random number of gold stones through DataManager. The result callback is the only path to the
 * reward: skipped or failed ads are only logged. The reward coroutine shows the result panel for
 * two seconds and then hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour
{
    public DataManager dataMgr;
    public SoundManager soundMgr;
    public GameObject resultPanel;
    public Text goldNumTxt;
    public void ShowRewardedAd()
    {
        soundMgr.ButtonPushSoundOn();
        // If the placement is not ready, the button sound plays but nothing else happens.
        if (Advertisement.IsReady("rewardedVideo"))
        {

            var options = new ShowOptions { resultCallback = HandleShowResult };

            Advertisement.Show("rewardedVideo", options);

        }
    }

    void HandleShowResult(ShowResult result)
    {

        switch (result)
        {

            case ShowResult.Finished:

                Debug.Log("The ad was successfully shown.");

                // A coroutine is used so the result panel can stay up for two seconds without
                // blocking the frame.
                StartCoroutine(GetRewardItem());

                break;

            case ShowResult.Skipped:

                Debug.Log("The ad was skipped before reaching the end.");

                break;

            case ShowResult.Failed:

                Debug.LogError("The ad failed to be shown.");

                break;
        }
    }

    IEnumerator GetRewardItem()
    {
        soundMgr.GoldSoundOn();
        resultPanel.SetActive(true);
        int pGold = dataMgr.GetGoldStone();
        // The int overload of Random.Range excludes the upper bound, so the bonus is 3 to 10
        // inclusive.
        int bonusGold = Random.Range(3, 11);
        goldNumTxt.text = "x " + bonusGold.ToString();
        pGold += bonusGold;
        dataMgr.SetGoldStone(pGold);
        yield return new WaitForSeconds(2.0f);
        resultPanel.SetActive(false);
    }
}
