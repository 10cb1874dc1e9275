/*
 * Runs the league, the game's main mode: the boy throws the stone across the water, and each tap
 * while the stone is over a shadow circle (canJump, set by StoneControlManager) makes it skip on by
 * the stone's speed. GameEnd, called when the stone falls in, shows the record, keeps a better best
 * record and gives one medal by the record's tier. UseGetLeagueSkill doubles the stone's speed for
 * one game.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LeagueManager : MonoBehaviour {

	public DataManager dataMgr;
	public SkillManager skillMgr;
	public PetManager petMgr;
	public MonsterManager monMgr;
	public SoundManager soundMgr;

	[HideInInspector]
	public Animator characterAnim;

	public GameObject leaguePanel;
	public Text meterTxt;
	public GameObject resultPanel;
	public Text resultMeterTxt;
	public Image medalImg;
	/// <summary>
	/// Index 0 is no medal, 1 bronze, 2 silver, 3 gold and 4 rainbow, as in DataManager.SetMedal.
	/// </summary>
	public Sprite[] medalSprites;

	public bool gameStart = false;
	public bool canJump = false;
	public bool isSkill = false;

	float meter = 0.0f;

	void Update()
	{
		// A tap skips the stone on only while it is over a circle; the next circle allows the next.
		if(gameStart == true && canJump == true && Input.GetMouseButtonDown(0))
		{
			meter += dataMgr.GetStoneSpeed();
			meterTxt.text = (int)meter + " M";
			soundMgr.WaterSoundOn();
			canJump = false;
		}
	}

	public void ButtonLeagueStart()
	{
		soundMgr.ButtonPushSoundOn();

		gameStart = true;
		canJump = false;
		meter = 0.0f;
		meterTxt.text = "0 M";

		// Pets and ships rest while the game runs.
		petMgr.StopPet();
		monMgr.DeleteMob();
		monMgr.isMain = false;

		resultPanel.SetActive(false);
		leaguePanel.SetActive(true);
		soundMgr.PlayLeagueBack();

		StartCoroutine(PlayShootAnim());
	}

	IEnumerator PlayShootAnim()
	{
		characterAnim.SetBool("ShootBoy", true);

		yield return new WaitForSeconds(0.3f);

		characterAnim.SetBool("ShootBoy", false);
	}

	public void GameEnd()
	{
		if(gameStart == false)
			return;

		gameStart = false;
		canJump = false;
		soundMgr.WaterEndSoundOn();

		// Medal by the record: rainbow from 10000 M, gold from 5000, silver from 1000, bronze from 25.
		int record = (int)meter;
		int medal = 0;
		if(record >= 10000)
			medal = 4;
		else if(record >= 5000)
			medal = 3;
		else if(record >= 1000)
			medal = 2;
		else if(record >= 25)
			medal = 1;

		resultMeterTxt.text = record + " M";
		medalImg.sprite = medalSprites[medal];
		resultPanel.SetActive(true);

		if(record > dataMgr.GetBestMeterScore())
			dataMgr.SetBestScore(record);

		if(medal > 0)
			dataMgr.SetMedal(medal, dataMgr.GetMedal(medal) + 1);

		// The speed boost lasts one game.
		isSkill = false;
		dataMgr.SetStoneSpeed();
		skillMgr.CheckButtonLock(4, false);

		leaguePanel.SetActive(false);
		petMgr.StartPet();
		monMgr.isMain = true;
		soundMgr.PlayMainBack();
	}

	public void UseGetLeagueSkill()
	{
		isSkill = true;
		dataMgr.SetStoneSkillSpeed();
		skillMgr.CheckButtonLock(4, true);
	}
}
