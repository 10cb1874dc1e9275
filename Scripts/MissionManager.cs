/*
 * Drives a five-slot mission panel. For each slot index 0 to 4 it reads the saved mission level
 * from dataMgr and derives a gold-stone reward. It then writes localized goal and reward text, and
 * enables that slot's claim button only when the player's current progress meets the level's
 * threshold. SetMissionData refreshes one slot by dispatching to one Check method per slot;
 * ButtonClearMission pays the reward, advances and saves the level, then calls SetMissionData
 * again so the next goal appears. The arrays missionLv and rewardGoldStone are shared state
 * indexed by slot, and the Inspector arrays rewardTxt, missionInfoTxt and missionBtns each need at
 * least five entries in the same slot order.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The slot count is fixed at five by the array sizes below, so any slot number passed to the
/// public methods must be 0 to 4; otherwise the first array access throws IndexOutOfRangeException.
/// </summary>
public class MissionManager : MonoBehaviour {
    /// <summary>
    /// Every piece of persisted progress used here goes through this reference: mission levels,
    /// coin, stone count, training level, stone level, best meter score and the gold-stone total.
    /// </summary>
    public DataManager dataMgr;
    /// <summary>
    /// Used only to play a sound when a reward is claimed.
    /// </summary>
    public SoundManager soundMgr;    
    /// <summary>
    /// One reward label per slot, showing the gold-stone count for the current level, or MAX once
    /// the slot is past its last goal.
    /// </summary>
    public Text[] rewardTxt;
    /// <summary>
    /// One description label per slot; Start adjusts their font size by language and the stone
    /// slot's terminal branch changes it again.
    /// </summary>
    public Text[] missionInfoTxt;
    /// <summary>
    /// One claim button per slot; its interactable flag is the only record of "ready to claim", and
    /// both newImage and the ability to call ButtonClearMission through the button depend on it.
    /// </summary>
    public Button[] missionBtns;
    /// <summary>
    /// Indicator kept active while at least one claim button is interactable and hidden otherwise.
    /// </summary>
    public GameObject newImage;
    /// <summary>
    /// 1 selects the Korean strings and 2 the English ones; PlayerPrefs.GetInt returns 0 when the
    /// key is missing, and for 0 or any other value no description text is written at all.
    /// </summary>
    int languageNum;
    /// <summary>
    /// Cached copy of each slot's saved level, re-read in SetMissionData and incremented in
    /// ButtonClearMission before being written back.
    /// </summary>
    int[] missionLv = new int[5];
    /// <summary>
    /// Reward for each slot's current level, computed in SetMissionData and paid in
    /// ButtonClearMission; every entry starts at 0.
    /// </summary>
    int[] rewardGoldStone = new int[5];

    /// <summary>
    /// Reads the language once; a SetMissionData call that runs before this Start still sees
    /// languageNum 0 and writes no description text.
    /// </summary>
    void Start()
    {
        languageNum = PlayerPrefs.GetInt("PlayerLanguage");
        // Korean labels get font size 25 and English labels 22; other language values keep the
        // size set on the labels in the scene.
        if (languageNum == 1)
        {
            for (int i = 0; i < missionInfoTxt.Length; i++)
            {
                missionInfoTxt[i].fontSize = 25;
            }
        }
        else if (languageNum == 2)
        {
            for (int i = 0; i < missionInfoTxt.Length; i++)
            {
                missionInfoTxt[i].fontSize = 22;
            }
        }
    }
    /// <summary>
    /// Refreshes one slot in a fixed order: reload its level, derive its reward, let the slot's
    /// Check method update texts and button, then recompute newImage from every button. Nothing
    /// else in this class fills the panel, so a slot shows its goal only after this has run for it
    /// at least once.
    /// </summary>
    public void SetMissionData(int num)
    {
        // The level is re-read from dataMgr on every refresh, overwriting the cached value, so
        // missionLv always matches what GetMissionLevel returned last.
        missionLv[num] = dataMgr.GetMissionLevel(num);
        // Levels 0 to 9 pay level + 1 gold stones, so level 4 pays 5. For any level outside 0 to
        // 10, rewardGoldStone keeps its previous value (0 if never set), and the Check methods
        // show MAX for levels above 10.
        if (missionLv[num] == 0)
        {
            rewardGoldStone[num] = 1;
        }
        else if (missionLv[num] == 1)
        {
            rewardGoldStone[num] = 2;
        }
        else if (missionLv[num] == 2)
        {
            rewardGoldStone[num] = 3;
        }
        else if (missionLv[num] == 3)
        {
            rewardGoldStone[num] = 4;
        }
        else if (missionLv[num] == 4)
        {
            rewardGoldStone[num] = 5;
        }
        else if (missionLv[num] == 5)
        {
            rewardGoldStone[num] = 6;
        }
        else if (missionLv[num] == 6)
        {
            rewardGoldStone[num] = 7;
        }
        else if (missionLv[num] == 7)
        {
            rewardGoldStone[num] = 8;
        }
        else if (missionLv[num] == 8)
        {
            rewardGoldStone[num] = 9;
        }
        else if (missionLv[num] == 9)
        {
            rewardGoldStone[num] = 10;
        }
        else if (missionLv[num] == 10)
        {
            // The last paid level jumps to 15 instead of continuing the +1 step, which would have
            // given 11.
            rewardGoldStone[num] = 15;
        }

        // The slot index selects which progress value is compared: 0 coin, 1 stone count, 2
        // training level, 3 stone level, 4 best meter record.
        if (num == 0)       // coin
        {
            CheckCoinMission(missionLv[num]);
        }
        else if (num == 1)      // stone
        {
            CheckStoneMission(missionLv[num]);
        }
        else if (num == 2)      // train
        {
            CheckTrainMission(missionLv[num]);
        }
        else if (num == 3)      // Stone Level
        {
            CheckStoneLevelMission(missionLv[num]);
        }
        else if (num == 4)      // record (meter)
        {
            CheckRecordMission(missionLv[num]);
        }

        // All buttons are scanned, not just slot num, because another slot may still be claimable;
        // for example, after clearing slot 0 while slot 3 is ready, newImage stays on.
        bool check = false;
        for (int i = 0; i < missionBtns.Length; i++)
        {
            if (missionBtns[i].interactable)
            {
                // Set once for each enabled button found; repeating SetActive(true) has no further
                // effect, and the loop does not stop early.
                newImage.SetActive(true);
                check = true;
            }
        }

        // Hidden only when the scan found no interactable button at all.
        if (!check)
        {
            newImage.SetActive(false);
        }
    }

    /// <summary>
    /// Coin slot, index 0. For levels 0 to 10, each branch writes the goal text for the current
    /// language and enables missionBtns[0] when coin meets that level's threshold. The thresholds
    /// step through 10000, 100000, 1000000, 5000000, 30000000, 100000000, 500000000, 2500000000,
    /// 10000000000, 50000000000 and 500000000000. Any other level reaches the terminal branch.
    /// </summary>
    void CheckCoinMission(int level)
    {
        // Held as ulong, so the thresholds above the int range, from 2500000000 at level 7 onward,
        // compare without overflow.
        ulong coin = dataMgr.GetCoin();

        // The numeric reward is written first; the final else branch overwrites it with MAX, so a
        // level above 10 never shows a number.
        if (level <= 10)
        {
            rewardTxt[0].text = rewardGoldStone[0].ToString();
        }
                
        // Each level branch has the same shape: description text for languageNum 1 or 2, then an
        // inclusive >= comparison against that level's threshold.
        if (level == 0)
        {
            // Only languages 1 and 2 have text; for any other languageNum the label keeps whatever
            // text it already held.
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 1만 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 1B coin";
            }

            // The threshold is inclusive, so exactly 10000 coins enables the button. The flag is
            // written only when it changes, which has the same net effect as assigning the
            // comparison result directly.
            if (coin >= 10000)
            {
                if(!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                // This also turns the button off if an earlier refresh had enabled it but the coin
                // count is below the goal at this refresh.
                if(missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 1)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 10만 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 10B coin";
            }

            if (coin >= 100000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 2)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 100만 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 100B coin";
            }

            // Example: at level 2 with 999999 coins the comparison fails and the button is
            // disabled; one more coin reaches 1000000 and enables it.
            if (coin >= 1000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 3)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 500만 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 500B coin";
            }

            if (coin >= 5000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 4)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 3000만 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 3000B coin";
            }

            // The goal rises sixfold here, from 5000000 at level 3 to 30000000 at level 4.
            if (coin >= 30000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 5)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 1억 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 1C coin";
            }

            if (coin >= 100000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 6)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 5억 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 5C coin";
            }

            if (coin >= 500000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 7)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 25억 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 25C coin";
            }

            // Example: at level 7, a coin count of 2600000000 is at least 2500000000, so the
            // button turns on; 2400000000 turns it off.
            if (coin >= 2500000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 8)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 100억 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 100C coin";
            }

            if (coin >= 10000000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 9)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 500억 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 500C coin";
            }

            if (coin >= 50000000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else if (level == 10)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "코인 5000억 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "Collect 5000C coin";
            }

            // This is the highest coin goal; after it is claimed the saved level becomes 11 and
            // only the else branch below applies.
            if (coin >= 500000000000)
            {
                if (!missionBtns[0].interactable)
                    missionBtns[0].interactable = true;
            }
            else
            {
                if (missionBtns[0].interactable)
                    missionBtns[0].interactable = false;
            }
        }
        else
        {
            // Reached for any level above 10 or below 0. The button is forced off without looking
            // at coin and the reward reads MAX, so the slot cannot be claimed again.
            if (languageNum == 1)
            {
                missionInfoTxt[0].text = "돈이 철철 넘침";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[0].text = "You are very rich!";
            }
            
            // This write is unconditional, unlike the guarded writes in the level branches.
            missionBtns[0].interactable = false;
            rewardTxt[0].text = "MAX";
        }
    }

    /// <summary>
    /// Stone slot, index 1, with the same structure as the coin slot but compared against
    /// dataMgr.GetStone(). Levels 0 to 10 need 100, 1000, 10000, 50000, 100000, 1000000, 5000000,
    /// 30000000, 100000000, 1000000000 and 10000000000 stones.
    /// </summary>
    void CheckStoneMission(int level)
    {
        // Held as ulong so the level 10 goal of 10000000000, which is beyond the int range,
        // compares correctly.
        ulong stone = dataMgr.GetStone();

        // Same ordering as the coin slot: the numeric reward is written first and MAX replaces it
        // in the final branch.
        if (level <= 10)
        {
            rewardTxt[1].text = rewardGoldStone[1].ToString();
        }

        if (level == 0)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 100개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 100 stones";
            }

            // Example: at level 0, 150 stones enables the button and 99 disables it.
            if (stone >= 100)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 1)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 1000개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 1000 stones";
            }

            if (stone >= 1000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 2)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 1만개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 1B stones";
            }

            if (stone >= 10000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 3)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 5만개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 5B stones";
            }

            // The steps are not uniform: 10000 to 50000 is ×5, then 50000 to 100000 is ×2.
            if (stone >= 50000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 4)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 10만개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 10B stones";
            }

            if (stone >= 100000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 5)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 100만개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 100B stones";
            }

            if (stone >= 1000000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 6)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 500만개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 500B stones";
            }

            if (stone >= 5000000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 7)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 3000만개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 3000B stones";
            }

            // The level 7 goal of 30000000 is six times the level 6 goal of 5000000.
            if (stone >= 30000000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 8)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 1억개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 1C stones";
            }

            if (stone >= 100000000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 9)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 10억개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 10C stones";
            }

            if (stone >= 1000000000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else if (level == 10)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "돌멩이 100억개 모으기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "Collect 100C stones";
            }

            // This is the last stone goal; claiming it saves level 11, which reaches the else
            // branch.
            if (stone >= 10000000000)
            {
                if (!missionBtns[1].interactable)
                    missionBtns[1].interactable = true;
            }
            else
            {
                if (missionBtns[1].interactable)
                    missionBtns[1].interactable = false;
            }
        }
        else
        {
            // Besides the text, this terminal branch changes the label's font size to 25 for
            // Korean and 20 for English, overriding the size Start set. Nothing here resets it
            // afterward.
            if (languageNum == 1)
            {
                missionInfoTxt[1].text = "모든 돌을 다 주웠다!";
                missionInfoTxt[1].fontSize = 25;
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[1].text = "You picked up all the stones!";
                missionInfoTxt[1].fontSize = 20;
            }
            // Forced off regardless of the stone count, and the reward label reads MAX.
            missionBtns[1].interactable = false;
            rewardTxt[1].text = "MAX";
        }
    }

    /// <summary>
    /// Training slot, index 2. It compares the int training level from dataMgr against 5, 15, 30,
    /// 50, 75, 100, 120, 140, 150, 175 and 200 for mission levels 0 to 10.
    /// </summary>
    void CheckTrainMission(int level)
    {
        int train = dataMgr.GetTrainLevel();

        // The reward number is written here and replaced by MAX in the terminal branch, as in the
        // other slots.
        if (level <= 10)
        {
            rewardTxt[2].text = rewardGoldStone[2].ToString();
        }

        if (level == 0)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 5레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.5";
            }

            // Example: a training level of 5 at mission level 0 satisfies 5 >= 5 and enables the
            // button; 4 leaves it off.
            if (train >= 5)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 1)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 15레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.15";
            }

            // The goal jumps by 10 here, from 5 to 15, and then by 15 to reach 30 at the next
            // level.
            if (train >= 15)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 2)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 30레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.30";
            }

            if (train >= 30)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 3)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 50레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.50";
            }

            if (train >= 50)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 4)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 75레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.75";
            }

            if (train >= 75)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 5)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 100레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.100";
            }

            if (train >= 100)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 6)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 120레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.120";
            }

            // Training goals grow unevenly: +20 from 100 to 120 and from 120 to 140, then only +10
            // to 150.
            if (train >= 120)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 7)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 140레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.140";
            }

            if (train >= 140)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 8)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 150레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.150";
            }

            if (train >= 150)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 9)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 175레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.175";
            }

            if (train >= 175)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else if (level == 10)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "훈련도 200레벨 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Achieve training Lv.200";
            }

            // This is the final training goal; once it is claimed the saved level becomes 11 and
            // the else branch applies.
            if (train >= 200)
            {
                if (!missionBtns[2].interactable)
                    missionBtns[2].interactable = true;
            }
            else
            {
                if (missionBtns[2].interactable)
                    missionBtns[2].interactable = false;
            }
        }
        else
        {
            // Same terminal handling as the other slots: no comparison, button forced off, reward
            // shown as MAX.
            if (languageNum == 1)
            {
                missionInfoTxt[2].text = "변신왕!";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[2].text = "Amazing!!";
            }
            missionBtns[2].interactable = false;
            rewardTxt[2].text = "MAX";
        }
    }

    /// <summary>
    /// Stone-level slot, index 3, with goals only for mission levels 0 to 8, at stoneLv 10, 20, …
    /// 90, that is level × 10 + 10. Levels 9 and 10 have no branch of their own and fall into the
    /// else branch, so this slot reaches MAX after nine claims while the other slots take eleven.
    /// </summary>
    void CheckStoneLevelMission(int level)
    {
        int stoneLv = dataMgr.GetStoneLevel();

        // For levels 9 and 10 this writes the reward that SetMissionData computed (10 and 15),
        // which the else branch immediately replaces with MAX.
        if (level <= 10)
        {
            rewardTxt[3].text = rewardGoldStone[3].ToString();
        }

        if (level == 0)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "호박돌 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Boulder";
            }

            // Example: mission level 0 needs stoneLv >= 10, so a stone level of 12 enables the
            // button and 9 does not.
            if (stoneLv >= 10)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 1)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "굵은 자갈 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Thick gravel";
            }

            if (stoneLv >= 20)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 2)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "가벼운 자갈 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Light gravel";
            }
            if (stoneLv >= 30)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 3)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "조약돌 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Shingle";
            }
            // Goals rise by exactly 10 per level here; level 3 needs a stone level of 40.
            if (stoneLv >= 40)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 4)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "가벼운 조약돌 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Light shingle";
            }
            if (stoneLv >= 50)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 5)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "무지개 원석 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Rainbow Gemstone";
            }

            if (stoneLv >= 60)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 6)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "구릿빛 조약돌 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Copper shingle";
            }

            if (stoneLv >= 70)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 7)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "은빛 조약돌 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Silver cobblestone";
            }

            if (stoneLv >= 80)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else if (level == 8)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[3].text = "금빛 조약돌 구하기";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Get the Golden cobblestone";
            }

            // This is the last goal for this slot; claiming it saves level 9, which already
            // reaches the else branch.
            if (stoneLv >= 90)
            {
                if (!missionBtns[3].interactable)
                    missionBtns[3].interactable = true;
            }
            else
            {
                if (missionBtns[3].interactable)
                    missionBtns[3].interactable = false;
            }
        }
        else
        {
            if (languageNum == 1)
            {
                // The terminal branch covers level 9 and above, and also any negative level.
                missionInfoTxt[3].text = "돌부자!";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[3].text = "Stone King!";
            }
            // Forced off and marked MAX without reading stoneLv.
            missionBtns[3].interactable = false;
            rewardTxt[3].text = "MAX";
        }
    }

    /// <summary>
    /// Record slot, index 4. It compares the int best meter score against 100, 300, 500, 1000,
    /// 2000, 5000, 10000, 20000, 30000, 50000 and 100000 for mission levels 0 to 10.
    /// </summary>
    void CheckRecordMission(int level)
    {
        // The value comes from dataMgr.GetBestMeterScore() and is compared as an int.
        int record = dataMgr.GetBestMeterScore();

        if (level <= 10)
        {
            rewardTxt[4].text = rewardGoldStone[4].ToString();
        }

        if (level == 0)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 100M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 100M";
            }

            // Example: a best score of 100 at level 0 meets 100 >= 100 and enables the button; 99
            // would not.
            if (record >= 100)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 1)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 300M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 300M";
            }
            // Example: at level 1, a best score of 299 leaves the button off and 300 enables it.
            if (record >= 300)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 2)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 500M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 500M";
            }
            if (record >= 500)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 3)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 1000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 1000M";
            }
            if (record >= 1000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 4)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 2000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 2000M";
            }
            if (record >= 2000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 5)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 5000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 5000M";
            }
            if (record >= 5000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 6)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 10000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 10000M";
            }
            // The record goal doubles from 5000 at level 5 to 10000 here and again to 20000 at
            // level 7.
            if (record >= 10000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 7)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 20000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 20000M";
            }
            if (record >= 20000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 8)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 30000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 30000M";
            }
            if (record >= 30000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 9)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 50000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 50000M";
            }
            if (record >= 50000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else if (level == 10)
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "기록 100000M 달성";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Achieve 100000M";
            }
            // This is the highest record goal; claiming it moves the slot to level 11 and the
            // terminal branch.
            if (record >= 100000)
            {
                if (!missionBtns[4].interactable)
                    missionBtns[4].interactable = true;
            }
            else
            {
                if (missionBtns[4].interactable)
                    missionBtns[4].interactable = false;
            }
        }
        else
        {
            if (languageNum == 1)
            {
                missionInfoTxt[4].text = "랭킹 1위를 향해!";
            }
            else if (languageNum == 2)
            {
                missionInfoTxt[4].text = "Towards the top ranking!";
            }

            // Terminal state: button forced off and reward shown as MAX, whatever the record is.
            missionBtns[4].interactable = false;
            rewardTxt[4].text = "MAX";
        }
    }


    
    /// <summary>
    /// Claims slot num: plays the gold sound, adds the current reward to the stored gold-stone
    /// total, advances and saves the level, then refreshes the slot. It does not recheck the goal
    /// itself; whether a claim is offered is expressed only through missionBtns[num].interactable,
    /// which the Check methods set.
    /// </summary>
    public void ButtonClearMission(int num)
    {
        soundMgr.GoldSoundOn();
        // Read-modify-write on the stored total; for example, a total of 20 plus a level-3 reward
        // of 4 saves 24.
        int goldstone = dataMgr.GetGoldStone();

        // The reward must be added before missionLv is incremented, because rewardGoldStone[num]
        // still holds the value for the level just completed; SetMissionData below recomputes it
        // for the new level.
        goldstone += rewardGoldStone[num];
        dataMgr.SetGoldStone(goldstone);

        // SetMissionData takes the level from dataMgr.GetMissionLevel, not from missionLv, so
        // storing the new level before the refresh decides which level the refresh shows.
        missionLv[num]++;
        dataMgr.SetMissionLevel(num, missionLv[num]);
                
        // The refresh also recomputes newImage across all slots, so the indicator turns off if
        // this was the last claimable mission.
        SetMissionData(num);
    }
    
}
