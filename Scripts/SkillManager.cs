/*
 * Sells skills for gold stones: SetSkillData prices the six skill buttons, enables those that are
 * affordable and unlocked, and shows newImage if any is. ButtonUseSkill spends the price on a mob
 * skill level or on a boost in TrainManager, StoneManager or LeagueManager. CheckButtonLock locks
 * running boosts and reprices the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillManager : MonoBehaviour {

	public DataManager dataMgr;
	public TrainManager trainMgr;
	public StoneManager stoneMgr;
	public SoundManager soundMgr;
	public LeagueManager leagueMgr;
	public Text mobUpgradeTxt;
	public Text mobRewardTxt;
	public Button[] skillBtns;
	public GameObject newImage;
	int languageNum;
	/// <summary>
	/// Gold-stone price per button, filled by SetSkillData; index 0 is the mob skill upgrade, 1 to
	/// 5 the boosts.
	/// </summary>
	int[] upgradeSKillGoldStone = new int[6];
	/// <summary>
	/// Lock flag per boost: skillLock[n] belongs to button n + 1, so CheckButtonLock(1) and
	/// CheckButtonLock(3) from StoneManager lock buttons 2 and 4.
	/// </summary>
	bool[] skillLock = new bool[5];

	void Start()
	{
		languageNum = PlayerPrefs.GetInt("PlayerLanguage");
	}

	public void SetSkillData()
	{
		int mobSkillLevel = dataMgr.GetMobSkillLevel();
		int needGoldStone = 0;
		float mobTime = 0.0f;
		int gStone = dataMgr.GetGoldStone();
		int btnNum = 0;
		bool canGStone = false;

		// Mob upgrade price by level: 1, 2 and 3 for the first three levels, then 2L - 3, so level
		// 4 costs 5 and level 10 costs 17.
		if(mobSkillLevel == 1)
			needGoldStone = 1;
		else if (mobSkillLevel == 2)
			needGoldStone = 2;
		else if (mobSkillLevel == 3)
			needGoldStone = 3;
		else
			needGoldStone = 2 * mobSkillLevel - 3;

		// Spawn interval shown to the player, 25.5 - 0.5L seconds: level 1 gives 25, level 49
		// gives 1.
		mobTime = mobSkillLevel * -0.5f + 25.5f;

		mobUpgradeTxt.text = needGoldStone.ToString();

		// languageNum 1 picks the Korean text and 2 the English; other values leave the label
		// unchanged.
		if(languageNum == 1)
		{
			mobRewardTxt.text = mobTime.ToString() + "초마다 배등장-0.5초";
			mobRewardTxt.fontSize = 25;
		}
		else if(languageNum == 2)
		{
			mobRewardTxt.text = mobTime.ToString() + "Appearance time interval -0.5 seconds.";
			mobRewardTxt.fontSize = 22;
		}

		upgradeSKillGoldStone[0] = needGoldStone;
		upgradeSKillGoldStone[1] = 5;
		upgradeSKillGoldStone[2] = 5;
		upgradeSKillGoldStone[3] = 10;
		upgradeSKillGoldStone[4] = 10;
		upgradeSKillGoldStone[5] = 20;

		for(int i = 0; i < skillBtns.Length; i++)
		{
			if(i == 0)
			{
				// The mob upgrade stops at level 50, where the button is disabled and the price
				// reads MAX.
				if(mobSkillLevel < 50)
				{
					if(gStone >= upgradeSKillGoldStone[i])
					{
						if(skillBtns[i].interactable == false)
							skillBtns[i].interactable = true;

						canGStone = true;

						if(newImage.activeInHierarchy == false)
							newImage.SetActive(true);
					}
					else
					{
						if(skillBtns[i].interactable == true)
							skillBtns[i].interactable = false;
					}
				}
				else
				{
					mobUpgradeTxt.text = "MAX";
					if(skillBtns[i].interactable == true)
						skillBtns[i].interactable = false;
				}
			}
			else
			{
				btnNum = i - 1;
				if(skillLock[btnNum] == false)
				{
					if(gStone >= upgradeSKillGoldStone[i])
					{
						if(skillBtns[i].interactable == false)
							skillBtns[i].interactable = true;

						canGStone = true;

						if(newImage.activeInHierarchy == false)
							newImage.SetActive(true);
					}
					else
					{
						if(skillBtns[i].interactable == true)
							skillBtns[i].interactable = false;
					}
				}
				else
				{
					if(skillBtns[i].interactable == true)
						skillBtns[i].interactable = false;
				}
			}
		}

		if(canGStone == false)
			if(newImage.activeInHierarchy == true)
				newImage.SetActive(false);
	}

	public void ButtonUseSkill(int num)
	{
		soundMgr.GoldSoundOn();

		int gStone = dataMgr.GetGoldStone();
		// Uses the prices cached by the last SetSkillData call.
		if(gStone >= upgradeSKillGoldStone[num])
		{
			if(num == 0)
			{
				int mobSkillLevel = dataMgr.GetMobSkillLevel();
				mobSkillLevel++;
				dataMgr.SetMobSkillLevel(mobSkillLevel);
			}
			else if(num == 1)
			{
				trainMgr.UseTrainSkill(1);
			}
			else if(num == 2)
			{
				stoneMgr.UseGetStoneSkill(1);
			}
			else if(num == 3)
			{
				trainMgr.UseTrainSkill(2);
			}
			else if(num == 4)
			{
				stoneMgr.UseGetStoneSkill(2);
			}
			else if(num == 5)
			{
				leagueMgr.UseGetLeagueSkill();
			}

			gStone -= upgradeSKillGoldStone[num];
			dataMgr.SetGoldStone(gStone);
		}
	}

	/// <summary>
	/// Naive recursive Fibonacci: n below 2 returns n, so FiboResult(5) is 5 and a negative n comes
	/// back unchanged.
	/// </summary>
	int FiboResult(int n)
	{
		if(n < 2) 
			return n;
		return FiboResult(n - 1) + FiboResult(n - 2);
	}

	public void CheckButtonLock(int num, bool check)
	{
		skillLock[num] = check;
		SetSkillData();
	}
}
