/*
 * Runs two purchasable pets, a chicken and a duck, that add stones to the player's total once per
 * second and wander back and forth on screen. SetPets reads pet levels from DataManager and
 * derives from them the upgrade prices, the stones per second and the UI text, then shows each
 * owned pet and schedules its wandering. ButtonPetUpgrade spends gold stones, saves the new level
 * and calls SetPets again. StopPet and StartPet pause and resume both the income and the
 * wandering.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetManager : MonoBehaviour
{
    public DataManager dataMgr;
    public SoundManager soundMgr;

    public GameObject petPanel;
    public GameObject petChicken;
    public GameObject petDuck;
    public Transform chickenBody;
    public Transform duckBody;

    public Text[] upgradeTxt;
    public Text[] addNextTxt;
    public Text[] rewardTxt;

    private bool isChicKen;
    private bool isDuck;
    private bool isMain;
    private int languageNum;
    /// <summary>
    /// Index 0 is the chicken and index 1 is the duck, matching the level slots in DataManager.
    /// </summary>
    int[] petLv = new int[2];
    int[] petUpgradeGold = new int[2];
    int[] petStoneNum = new int[2];
    /// <summary>
    /// Countdown to the next stone payout, reset to 1 s after each payout.
    /// </summary>
    float chickenTimeLeft = 1f;

    void Start()
    {
        languageNum = PlayerPrefs.GetInt("PlayerLanguage");
        isMain = true;
        SetPets();
    }

    void Update()
    {
        if (isMain) {
            // Payouts come only while the pets are active on the main screen; each time the
            // countdown drops below zero one second's stones are added.
            if (isChicKen && chickenTimeLeft >= 0)
            {
                chickenTimeLeft -= Time.deltaTime;
                if (chickenTimeLeft < 0)
                {
                    AddChickenStone();
                    chickenTimeLeft = 1f;

                }
            }
            if (isDuck && chickenTimeLeft >= 0)
            {
                chickenTimeLeft -= Time.deltaTime;
                if (chickenTimeLeft < 0)
                {
                    AddDuckStone();
                    chickenTimeLeft = 1f;
                }
            }
        }
    }

    void AddChickenStone()
    {
        ulong pStone = dataMgr.GetStone();
        pStone += (ulong)petStoneNum[0];
        dataMgr.SetStone(pStone);
    }

    void AddDuckStone()
    {
        ulong pStone = dataMgr.GetStone();
        pStone += (ulong)petStoneNum[1];
        dataMgr.SetStone(pStone);
    }

    void SetPets()
    {
        for (int i = 0; i < petLv.Length; i++)
        {
            petLv[i] = dataMgr.GetPetLevel(i);
        }

        // Prices rise linearly with level: a chicken at level 2 costs 50 + 25 × 2 = 100 gold, a
        // duck at level 2 costs 200 + 50 × 2 = 300.
        petUpgradeGold[0] = 50 + 25 * petLv[0];
        petUpgradeGold[1] = 200 + 50 * petLv[1];

        upgradeTxt[0].text = petUpgradeGold[0].ToString();
        upgradeTxt[1].text = petUpgradeGold[1].ToString();

        // The chicken earns its level in stones per second and the duck twice its level, so a
        // level 3 duck gives 6 per second.
        petStoneNum[0] = petLv[0];
        petStoneNum[1] = petLv[1] * 2;

        if (petLv[0] > 0)
        {
            // languageNum 1 selects Korean text and 2 selects English; any other value leaves the
            // text unchanged.
            if(languageNum == 1)
            {
                rewardTxt[0].text = "자동 돌멩이 + " + petStoneNum[0].ToString() + "/초";
                addNextTxt[0].text = "+ 1/초";
            }
            else if(languageNum == 2)
            {
                rewardTxt[0].text = "Auto stone + " + petStoneNum[0].ToString() + "/s";
                addNextTxt[0].text = "+ 1/s";
            }

            if (!petChicken.activeInHierarchy)
            {
                petChicken.SetActive(true);
            }
            isChicKen = true;
            // Each wandering burst starts at once and then repeats every 6 to 10 s, the interval
            // being drawn once per call; an upgrade's call replaces the earlier schedule.
            CancelInvoke("CallPetChicken");
            InvokeRepeating("CallPetChicken", 0f, Random.Range(6f, 10f));
        }
        if (petLv[1] > 0)
        {
            if(languageNum == 1)
            {
                rewardTxt[1].text = "자동 돌멩이 + " + petStoneNum[1].ToString() + "/초";
                addNextTxt[1].text = "+ 2/초";
            }
            else if(languageNum == 2)
            {
                rewardTxt[1].text = "Auto stone + " + petStoneNum[1].ToString() + "/s";
                addNextTxt[1].text = "+ 2/s";
            }

            if (!petDuck.activeInHierarchy)
            {
                petDuck.SetActive(true);
            }
            isDuck = true;
            CancelInvoke("CallPetDuck");
            InvokeRepeating("CallPetDuck", 0f, Random.Range(6f, 10f));
        }
    }

    void CallPetChicken()
    {
        StartCoroutine(MoveChicken());
    }

    void CallPetDuck()
    {
        StartCoroutine(MoveDuck());
    }

    System.Collections.IEnumerator MoveChicken()
    {
        float startTime = 0f;
        float endTime = Random.Range(3f, 6f);

        while (startTime < endTime)
        {
            startTime += Time.deltaTime;

            // A rotation.y of 0 means the body is unrotated and 1 means it is turned 180 degrees
            // about Y; the pet walks slowly in the direction it faces for 3 to 6 s.
            if(chickenBody.rotation.y == 0)
            {
                petChicken.transform.Translate(Vector2.left * Time.deltaTime * 0.1f);
            }else if (chickenBody.rotation.y == 1)
            {
                petChicken.transform.Translate(Vector2.right * Time.deltaTime * 0.1f);
            }

            yield return null;
        }
    }

    System.Collections.IEnumerator MoveDuck()
    {
        float startTime = 0f;
        float endTime = Random.Range(3f, 6f);

        while (startTime < endTime)
        {
            startTime += Time.deltaTime;

            // The duck's directions are the reverse of the chicken's for the same body rotation.
            if (duckBody.rotation.y == 0)
            {
                petDuck.transform.Translate(Vector2.right * Time.deltaTime * 0.1f);
            }
            else if (duckBody.rotation.y == 1)
            {
                petDuck.transform.Translate(Vector2.left * Time.deltaTime * 0.1f);
            }

            yield return null;
        }
    }

    public void ButtonPetUpgrade(int num)
    {
        int pGoldStone = dataMgr.GetGoldStone();

        if (num == 1)
        {
            // An upgrade needs enough gold stones and stops at level 10.
            if (pGoldStone >= petUpgradeGold[0] && petLv[0] < 10)
            {
                soundMgr.GoldSoundOn();
                pGoldStone -= petUpgradeGold[0];
                dataMgr.SetGoldStone(pGoldStone);

                petLv[0]++;
                dataMgr.SetPetLevel(0, petLv[0]);

                // Recomputes the price, income and text for the new level.
                SetPets();
            }
        }
        else if (num == 2)
        {
            if (pGoldStone >= petUpgradeGold[1] && petLv[1] < 10)
            {
                soundMgr.GoldSoundOn();
                pGoldStone -= petUpgradeGold[1];
                dataMgr.SetGoldStone(pGoldStone);

                petLv[1]++;
                dataMgr.SetPetLevel(1, petLv[1]);

                SetPets();
            }
        }
    }

    public void ButtonPet()
    {
        soundMgr.ButtonPushSoundOn();
        petPanel.SetActive(true);
    }

    public void ButtonPetClose()
    {
        soundMgr.ButtonBackSoundOn();
        petPanel.SetActive(false);
    }

    public void StopPet()
    {
        // Clearing isMain stops the per-second income in Update as well as hiding the pets.
        isMain = false;
        if (IsInvoking("CallPetChicken")) {
            CancelInvoke("CallPetChicken");
        }
        if (IsInvoking("CallPetDuck")) {
            CancelInvoke("CallPetDuck");
        }
        petChicken.SetActive(false);
        petDuck.SetActive(false);
    }

    public void StartPet()
    {
        isMain = true;
        // Levels are read again from DataManager, so upgrades saved while paused take effect here.
        SetPets();
    }
}
