/*
 * Runs the tapping loop: each AddStonePick adds experience to the current stone type, and filling
 * the bar of 10 + 5 × stoneStatus points adds one stone through DataManager and resets the bar.
 * SetStoneData reads the coin-bought stone level, derives pick-per-tap and the upgrade price, and
 * relabels the ten stone buttons; ButtonUpgradeStone spends coins on the next level. Two boosts
 * started by SkillManager run down their sliders in Update: one doubles each pick for 30 seconds,
 * the other auto-taps for 60, and each unlocks its SkillManager button when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoneManager : MonoBehaviour {

	public Transform mainCanvas;

	public DataManager dataMgr;
	public TrainManager trainMgr;
	public MonsterManager monMgr;
	public SkillManager skillMgr;
	public LeagueManager leagueMgr;
	public SoundManager soundMgr;

	public Animator charAnim;

	bool isSkill1 = false;
	bool isSkill2 = false;

	public Text[] pickPerTouchTxt;
	public Text[] upgradeCoinTxt;
	public Text[] stoneLvTxt;
	public Button[] stoneBtns;
	public GameObject newImage;
	int stoneLv = 0;
	/// <summary>
	/// Coin price per stone button, filled by SetStoneData with the same value in every slot.
	/// </summary>
	ulong[] upgradeCoin = new ulong[10];

	public Slider stoneExpSlider;
	public Text stoneExpTxt;
	int stoneStatus = 0;
	int pickPerTouch = 0;
	int maxPickExp = 0;

	public GameObject stoneSKillImg1;
	public GameObject stoneSkillImg2;
	public Slider skillSlider1;
	public Slider skillSlider2;

	/// <summary>
	/// Seconds since the last automatic pick while isSkill2 runs.
	/// </summary>
	float autoTime = 0.0f;

	int languageNum;

	void Start()
	{
		languageNum = PlayerPrefs.GetInt("PlayerLanguage");

		SetStoneState(false);
	}

	void Update()
	{
		if(isSkill1 == true)
		{
			// The sliders double as countdown timers in seconds. When one reaches zero, the boost
			// ends and CheckButtonLock(…, false) re-enables the matching SkillManager button.
			if(skillSlider1.value > 0.0f)
			{
				skillSlider1.value -= Time.deltaTime;
				if(skillSlider1.value <= 0.0f)
				{
					isSkill1 = false;
					stoneSKillImg1.SetActive(false);
					skillMgr.CheckButtonLock(1, false);
				}
			}
		}

		if(isSkill2 == true)
		{
			if(skillSlider2.value > 0.0f)
			{
				skillSlider2.value -= Time.deltaTime;
				autoTime += Time.deltaTime;
				// At most one automatic pick per frame, once more than 0.1 s has built up.
				// Resetting to zero drops the remainder, so picks come a little slower than ten
				// per second.
				if(autoTime > 0.1f)
				{
					AddStonePick();
					autoTime = 0.0f;
				}
				if(skillSlider2.value <= 0.0f)
				{
					isSkill2 = false;
					stoneSkillImg2.SetActive(false);
					skillMgr.CheckButtonLock(3, false);
				}
			}
		}
	}

	void SetStoneState(bool stoneLvUp)
	{
		// The bar size uses the cached stoneStatus, which SetStoneData loads; before that it is 0,
		// giving 10 points, and stone type 2 gives 20.
		maxPickExp = 10 + stoneStatus * 5;
		stoneExpSlider.maxValue = maxPickExp;
		
		// On a full bar, one stone is added and the saved experience is reset to zero; otherwise
		// the saved experience is restored onto the bar.
		if(stoneLvUp)
		{
			stoneExpSlider.value = 0.0f;

			ulong pStone = dataMgr.GetStone();
			pStone++;
			dataMgr.SetStone(pStone);

			dataMgr.SetStoneExp(0);

			StartCoroutine(ShowStoneUpTextAnim());
		}
		else
		{
			stoneExpSlider.value = dataMgr.GetStoneExp();	
		}

		stoneExpTxt.text = (int)stoneExpSlider.value + "/" + maxPickExp;
	}

	public void SetStoneData()
	{
		ulong pCoin = dataMgr.GetCoin();
		bool isNewImage = false;

		stoneLv = dataMgr.GetStoneLevel();
		stoneStatus = dataMgr.GetStoneStatus();

		// Pick per tap cycles with the level: level 23 gives 23 % 10 + 1 = 4, and level 29 gives
		// 10. The Lv. label shows this value, not stoneLv.
		if(stoneLv < 100)
			pickPerTouch = stoneLv%10 + 1;
		else
			pickPerTouch = 10;

		// Price is 2000 × (1.25^(level+1) − 1), computed in float and truncated: level 0 costs
		// 500, level 1 costs 1125.
		ulong val = (ulong)((500.0f * (Mathf.Pow(1.25f, stoneLv + 1) - 1)) / (0.25f));

		upgradeCoin[0] = val;
		upgradeCoin[1] = val;
		upgradeCoin[2] = val;
		upgradeCoin[3] = val;
		upgradeCoin[4] = val;
		upgradeCoin[5] = val;
		upgradeCoin[6] = val;
		upgradeCoin[7] = val;
		upgradeCoin[8] = val;
		upgradeCoin[9] = val;

		// Buttons below stoneStatus show as cleared. The current one is buyable while its level is
		// under 100. Those above show as locked with an unlock hint.
		for(int i = 0; i < stoneBtns.Length; i++)
		{
			if(stoneStatus == i)
			{
				if(stoneLv < 100)
				{
					stoneLvTxt[i].text = "Lv." + pickPerTouch.ToString();
					upgradeCoinTxt[i].text = dataMgr.ChangeNumber(upgradeCoin[i]);

					if(languageNum == 1)
						pickPerTouchTxt[i].text = "+" + pickPerTouch.ToString() + " 줍기/탭";
					else if(languageNum == 2)
						pickPerTouchTxt[i].text = "+" + pickPerTouch.ToString() + " pick/tab";

					if(pCoin >= upgradeCoin[stoneStatus])
					{
						stoneBtns[stoneStatus].interactable = true;
						newImage.SetActive(true);
						isNewImage = true;
					}
					else
					{
						stoneBtns[stoneStatus].interactable = false;
					}
				}
				else
				{
					stoneBtns[i].interactable = false;
					if(languageNum == 1)
					{
						stoneLvTxt[i].text = "끝";
						upgradeCoinTxt[i].text = "클리어";
						pickPerTouchTxt[i].text = "다 주웠다!";
					}
					else if(languageNum == 2)
					{
						stoneLvTxt[i].text = "Max";
						upgradeCoinTxt[i].text = "Clear";
						pickPerTouchTxt[i].text = "I got it all!";
					}
				}
			}
			else if(stoneStatus < i)
			{
				stoneBtns[i].interactable = false;
				if(languageNum == 1)
				{
					stoneLvTxt[i].text = "없음";
					upgradeCoinTxt[i].text = "사용불가";

					if(i == 1)
						pickPerTouchTxt[i].text = "짱돌 다 줍고 가능";
					else if(i == 2)
						pickPerTouchTxt[i].text = "호박돌 다 줍고 가능";
					else if(i == 3)
						pickPerTouchTxt[i].text = "굵은 자갈 다 줍고 가능";
					else if(i == 4)
						pickPerTouchTxt[i].text = "가벼운 자갈 다 줍고 가능";
					else if(i == 5)
						pickPerTouchTxt[i].text = "조약돌 다 줍고 가능";
					else if(i == 6)
						pickPerTouchTxt[i].text = "가벼운 조약돌 다 줍고 가능";
					else if(i == 7)
						pickPerTouchTxt[i].text = "무지개 원석 다 줍고 가능";
					else if(i == 8)
						pickPerTouchTxt[i].text = "구릿빛 조약돌 다 줍고 가능";
					else if(i == 9)
						pickPerTouchTxt[i].text = "은빛 조약돌 다 줍고 가능";

					pickPerTouchTxt[i].fontSize = 25;
				}
				else if(languageNum == 2)
				{
					stoneLvTxt[i].text = "None";
					upgradeCoinTxt[i].text = "Locked";
					
					if(i == 1)
						pickPerTouchTxt[i].text = "Unlocked BigStone be Max";
					else if(i == 2)
						pickPerTouchTxt[i].text = "Unlocked Boulder be Max";
					else if(i == 3)
						pickPerTouchTxt[i].text = "Unlocked Thick gravel be Max";
					else if(i == 4)
						pickPerTouchTxt[i].text = "Unlocked Light gravel be Max";
					else if(i == 5)
						pickPerTouchTxt[i].text = "Unlocked Shingle be Max";
					else if(i == 6)
						pickPerTouchTxt[i].text = "Unlocked Light shingle be Max";
					else if(i == 7)
						pickPerTouchTxt[i].text = "Unlocked Rainbow Gemstone be Max";
					else if(i == 8)
						pickPerTouchTxt[i].text = "Unlocked Copper shingle be Max";
					else if(i == 9)
						pickPerTouchTxt[i].text = "Unlocked Silver cobblestone be Max";

					pickPerTouchTxt[i].fontSize = 20;
				}
			}
			else if(stoneStatus > i)
			{
				stoneBtns[i].interactable = false;
				if(languageNum == 1)
				{
					stoneLvTxt[i].text = "끝";
					upgradeCoinTxt[i].text = "클리어";
					pickPerTouchTxt[i].text = "다 주웠다!";
				}
				else if(languageNum == 2)
				{
					stoneLvTxt[i].text = "Max";
					upgradeCoinTxt[i].text = "Clear";
					pickPerTouchTxt[i].text = "I got it all!";
				}
			}
		}

		if(!isNewImage)
			newImage.SetActive(false);
	}

	public void ButtonUpgradeStone(int num)
	{
		ulong pCoin = dataMgr.GetCoin();

		// Spends the price cached by the last SetStoneData and raises the cached stoneLv by one;
		// every price slot holds the same value.
		if(pCoin >= upgradeCoin[num])
		{
			soundMgr.BonusSoundOn();

			pCoin -= upgradeCoin[num];
			stoneLv += 1;
			dataMgr.SetStoneLevel(stoneLv);

			dataMgr.SetCoin(pCoin);
		}
	}

	public void AddStonePick()
	{
		// Taps do nothing while a league game or train run is in progress, including automatic
		// taps from the second boost.
		if(leagueMgr.gameStart == false && trainMgr.trainStart == false)
		{
			StartCoroutine(PlayPickAnim());
			
			float randFloat = Random.Range(0.0f, 100.0f);

			// A roll below 0.07 out of 100 (0.07 %) yields a gold stone instead of experience for
			// this tap.
			if(randFloat < 0.07f)
			{
				StartCoroutine(ShowGoldStoneTextAnim());	
			}
			else
			{
				int pickExp = dataMgr.GetStoneExp();

				if(isSkill1 == false)
					pickExp += pickPerTouch;
				else
					pickExp += pickPerTouch * 2;

				stoneExpSlider.value = pickExp;
				stoneExpTxt.text = (int)stoneExpSlider.value + "/" + maxPickExp;

				// The Slider clamps value to maxValue, so a pick that overflows fills the bar
				// exactly and the surplus is lost: at 8/10 with 4 per tap, the bar completes and
				// restarts at 0.
				if(stoneExpSlider.value >= stoneExpSlider.maxValue)
					SetStoneState(true);
				else
					dataMgr.SetStoneExp(pickExp);

				StartCoroutine(ShowStoneTextAnim());
			}
		}
	}

	IEnumerator PlayPickAnim()
	{
		charAnim.SetBool("Pick", true);
		soundMgr.PickSoundOn();

		// Holding Pick true briefly lets the Animator see the change before it is cleared.
		yield return new WaitForSeconds(0.01f);
		charAnim.SetBool("Pick", false);
	}

	public void UseGetStoneSkill(int num)
	{
		if(num == 1)
		{
			stoneSKillImg1.SetActive(true);
			// Starting a boost again while it runs resets its timer to the full length.
			skillSlider1.maxValue = 30.0f;
			skillSlider1.value = 30.0f;
			isSkill1 = true;
			skillMgr.CheckButtonLock(1, true);
		}
		else if(num == 2)
		{
			stoneSkillImg2.SetActive(true);
			skillSlider2.maxValue = 60.0f;
			skillSlider2.value = 60.0f;
			isSkill2 = true;
			skillMgr.CheckButtonLock(3, true);
		}
	}

	IEnumerator ShowStoneTextAnim()
	{
		// Each popup is loaded from Resources, parented to mainCanvas and destroyed after its
		// delay.
		GameObject stoneAnimTxt = Instantiate(Resources.Load("StoneAnimText")) as GameObject;

		stoneAnimTxt.transform.SetParent(mainCanvas);
		stoneAnimTxt.transform.localPosition = new Vector2(0, 390);

		// Uses isSkill1 as it stands when the popup is made, matching the amount AddStonePick just
		// added.
		if(isSkill1 == false)
		{
			if(languageNum == 1)
				stoneAnimTxt.GetComponent<Text>().text = "돌멩이 +" + pickPerTouch.ToString();
			else if(languageNum == 2)
				stoneAnimTxt.GetComponent<Text>().text = "Stone +" + pickPerTouch.ToString();
		}
		else
		{
			if(languageNum == 1)
				stoneAnimTxt.GetComponent<Text>().text = "돌멩이 +" + (pickPerTouch * 2).ToString();
			else if(languageNum == 2)
				stoneAnimTxt.GetComponent<Text>().text = "Stone +" + (pickPerTouch * 2).ToString();
		}

		yield return new WaitForSeconds(0.3f);

		Destroy(stoneAnimTxt);
	}

	IEnumerator ShowGoldStoneTextAnim()
	{
		GameObject stoneAnimTxt = Instantiate(Resources.Load("GoldStoneAnimText")) as GameObject;

		soundMgr.GoldSoundOn();

		stoneAnimTxt.transform.SetParent(mainCanvas);
		stoneAnimTxt.transform.localPosition = new Vector2(0, 80);		

		// The gold stone is credited only when the coroutine resumes after one second, once the
		// popup is destroyed.
		yield return new WaitForSeconds(1.0f);

		Destroy(stoneAnimTxt);

		int pGold = dataMgr.GetGoldStone();
		pGold++;
		dataMgr.SetGoldStone(pGold);
	}

	IEnumerator ShowStoneUpTextAnim()
	{
		GameObject stoneAnimTxt = Instantiate(Resources.Load("StoneUpText")) as GameObject;
		
		stoneAnimTxt.transform.SetParent(mainCanvas);
		stoneAnimTxt.transform.localPosition = new Vector2(14.5f, 590);

		yield return new WaitForSeconds(0.5f);

		Destroy(stoneAnimTxt);
	}
}
