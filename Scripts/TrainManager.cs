/*
 * Runs the training screen. Taps (AddTrain) and a once-a-second timer (AutoAddTrain) add
 * experience that DataManager stores, and filling maxTrainExp raises the train level. SetTrainData
 * rebuilds, from the nine saved train skill levels, the upgrade costs, the per-tap and per-second
 * totals, their labels and which upgrade buttons can be used. Two timed skills, started in
 * UseTrainSkill and counted down in Update, either double every gain or fire AddTrain repeatedly.
 * The active character form's Animator is shared with LeagueManager and StoneManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TrainManager : MonoBehaviour {

	public Transform mainCanvas;
	public DataManager dataMgr;
	public SkillManager skillMgr;
	public LeagueManager leagueMgr;
	public StoneManager stoneMgr;
	public SoundManager soundMgr;
	public Text[] trainPerTouchTxt;
	public Text[] trainPerSecondTxt;
	public Text[] upgradeCoinTxt;
	public Text[] nextAddTrainTxt;
	public Text[] trainSkillInfoTxt;
	public Button[] trainBtns;
	public GameObject newImage;
	public Slider trainExpSlider;
	public Text trainExpTxt;
	Animator charAnim;
	public Animator[] boyAnims;
	public GameObject trainPanel, pickStonePanel;
	public GameObject[] boyCharacter;
	/// <summary>
	/// Per-tap gain of train skills 0 and 1; their sum is totalTrainPerTouch.
	/// </summary>
	ulong[] trainPerTouch = new ulong[2];
	/// <summary>
	/// Per-second gain of train skills 2 to 8, so autoTrain[i] belongs to skill i + 2 and to
	/// nextAddTrain[i + 2].
	/// </summary>
	ulong[] autoTrain = new ulong[7];
	ulong[] nextAddTrain = new ulong[9];
	ulong[] upgradeCoin = new ulong[9];
	ulong totalTrainPerTouch;
	ulong totalAutoTrain;
	ulong maxTrainExp;
	int[] trainSkillLv = new int[9];
	public bool trainStart;
	public GameObject trainSKillImg1, trainSKillImg2;
	public Slider trainSlider1, trainSlider2;
	bool isSkill1, isSkill2;
	float autoTime;
	/// <summary>
	/// Set once any per-second skill is above level 0 and never cleared in this class; autoTimeLeft
	/// then counts one second between AutoAddTrain calls.
	/// </summary>
	bool isAuto;
	float autoTimeLeft = 1.0f;
	int languageNum;

	/// <summary>
	/// languageNum must be read first, because SetBoyCharacter picks its labels by it. ButtonMode
	/// runs while trainStart is still false, so the screen opens on the training panel and plays
	/// the button sound.
	/// </summary>
	void Start () {
		languageNum = PlayerPrefs.GetInt ("PlayerLanguage");
		SetTrainState (false);
		ButtonMode ();
		SetBoyCharacter ();
	}

	/// <summary>
	/// Chooses a form from train skill levels 0 and 1: both below 99 gives form 0; skill 0 at 99 or
	/// more with skill 1 below 99 gives form 1; skill 1 at 99 or more gives form 2, whatever skill
	/// 0 is. It only activates the chosen form and does not hide the others. languageNum 1 writes
	/// Korean labels and 2 English ones; other values leave the labels as they are.
	/// </summary>
	void SetBoyCharacter() {
		int trainSkill1 = dataMgr.GetTrainSkillLevel (0);
		int trainSkill2 = dataMgr.GetTrainSkillLevel (1);
		if (trainSkill1 < 99 && trainSkill2 < 99) {
			boyCharacter [0].SetActive (true);
			charAnim = boyAnims [0];
			leagueMgr.characterAnim = boyAnims [0];
			stoneMgr.charAnim = boyAnims [0];
			if (languageNum == 1) {
				trainSkillInfoTxt [0].text = "-Lv.99 1차진화";
				trainSkillInfoTxt [1].text = "-Lv.99 2차진화";
				trainSkillInfoTxt [0].fontSize = 23;
				trainSkillInfoTxt [1].fontSize = 23;
			} else if (languageNum == 2) {
				trainSkillInfoTxt [0].text = "-Lv.99 Primary\n     evolution";
				trainSkillInfoTxt [1].text = "-Lv.99 Secondary\n     evolution";
				trainSkillInfoTxt [0].fontSize = 20;
				trainSkillInfoTxt [1].fontSize = 20;
			}
		} else if (trainSkill1 >= 99 && trainSkill2 < 99) {
			boyCharacter [1].SetActive (true);
			charAnim = boyAnims [1];
			leagueMgr.characterAnim = boyAnims [1];
			stoneMgr.charAnim = boyAnims [1];
			if (languageNum == 1) {
				trainSkillInfoTxt [0].text = "1차진화 완료";
				trainSkillInfoTxt [0].fontSize = 23;
			} else if (languageNum == 2) {
				trainSkillInfoTxt [0].text = "Evolution\ncompleted";
				trainSkillInfoTxt [0].fontSize = 20;
			}
		} else if (trainSkill2 >= 99) {
			boyCharacter [2].SetActive (true);
			charAnim = boyAnims [2];
			leagueMgr.characterAnim = boyAnims [2];
			stoneMgr.charAnim = boyAnims [2];
			if (languageNum == 1) {
				trainSkillInfoTxt [0].text = "1차진화 완료";
				trainSkillInfoTxt [0].fontSize = 23;
				trainSkillInfoTxt [1].text = "2차진화 완료";
				trainSkillInfoTxt [1].fontSize = 23;
			} else if (languageNum == 2) {
				trainSkillInfoTxt [0].text = "Evolution\ncompleted";
				trainSkillInfoTxt [0].fontSize = 20;
				trainSkillInfoTxt [1].text = "Evolution\ncompleted";
				trainSkillInfoTxt [1].fontSize = 20;
			}
		}
	}

	void Update () {
		// Skill 1 lasts while trainSlider1 is above zero, 30 seconds from UseTrainSkill. When it
		// empties, the double gain stops and SkillManager button 0 unlocks.
		if (isSkill1 && trainSlider1.value > 0) {
			trainSlider1.value -= Time.deltaTime;
			if (trainSlider1.value <= 0) {
				isSkill1 = false;
				trainSKillImg1.SetActive (false);
				skillMgr.CheckButtonLock (0, false);
			}
		}
		if (isSkill2 && trainSlider2.value > 0) {
			trainSlider2.value -= Time.deltaTime;
			// autoTime is reset to zero instead of being reduced, so skill 2 fires at most once
			// per frame and slightly less often than every 0.1 s.
			autoTime += Time.deltaTime;
			if (autoTime > 0.1f) { // Skill Speed
				AddTrain ();
				autoTime = 0.0f;
			}
			if (trainSlider2.value <= 0) {
				isSkill2 = false;
				trainSKillImg2.SetActive (false);
				skillMgr.CheckButtonLock (2, false);
			}
		}
		// When the countdown drops below zero, AutoAddTrain runs and the timer restarts at 1.0.
		// The leftover fraction is dropped, so each interval runs a little over a second.
		if (isAuto && autoTimeLeft >= 0) {
			autoTimeLeft -= Time.deltaTime;
			if (autoTimeLeft < 0) {
				AutoAddTrain ();
				autoTimeLeft = 1.0f;
			}
		}
	}

	/// <summary>
	/// maxTrainExp is the sum of 50 × 1.3^k for k from 0 to the level, plus one. Level 0 gives
	/// about 51 and level 1 about 116, and the cast cuts off any fraction. A level-up also sets the
	/// saved experience to 0.
	/// </summary>
	void SetTrainState(bool trainLvUp) {
		int trainLv = dataMgr.GetTrainLevel (); // level
		maxTrainExp = (ulong)((50.0f * (Mathf.Pow(1.3f, (trainLv + 1)) -1) / 0.3f + 1)); // maxTrainExp
		trainExpSlider.maxValue = maxTrainExp;
		if (trainLvUp) {
			trainExpSlider.value = 0;
			dataMgr.SetTrainExp (0);
			StartCoroutine (ShowTrainLvUpTextAnim ());
			// These are the levels that gate buttons 1 to 8 in SetTrainData, so reaching one
			// reruns it to enable the newly unlocked upgrade.
			if (trainLv == 20) {
				SetTrainData ();
			} else if (trainLv == 30) {
				SetTrainData ();
			} else if (trainLv == 50) {
				SetTrainData ();
			} else if (trainLv == 75) {
				SetTrainData ();
			} else if (trainLv == 100) {
				SetTrainData ();
			} else if (trainLv == 125) {
				SetTrainData ();
			} else if (trainLv == 150) {
				SetTrainData ();
			} else if (trainLv == 200) {
				SetTrainData ();
			}
		} else {
			trainExpSlider.value = dataMgr.GetTrainExp (); // savedTrainExp
		}
		trainExpTxt.text = dataMgr.ChangeNumber ((ulong)trainExpSlider.value) + "/" + dataMgr.ChangeNumber (maxTrainExp);
	}

	/// <summary>
	/// Reloads every skill level and recomputes everything from scratch. The two totals are zeroed
	/// first because the loops below add into them.
	/// </summary>
	public void SetTrainData() {
		ulong savedCoin = dataMgr.GetCoin ();
		bool trainImg = false;
		totalTrainPerTouch = 0;
		totalAutoTrain = 0;
		for (int i = 0; i < trainSkillLv.Length; i++) {
			trainSkillLv [i] = dataMgr.GetTrainSkillLevel (i);
		}
		// upgradeCoin
		upgradeCoin [0] = (ulong)((75.0f * (Mathf.Pow(1.25f, (trainSkillLv [0] + 1)) -1) / 0.25f));
		// Each cost is the sum of base × 1.25^k for k from 0 to the current level. For skill 0
		// (base 75), level 0 costs 75 and level 1 costs 75 + 93.75, cut to 168.
		upgradeCoin [1] = (ulong)((500.0f * (Mathf.Pow(1.25f, (trainSkillLv [1] + 1)) -1) / 0.25f));
		upgradeCoin [2] = (ulong)((1000.0f * (Mathf.Pow(1.25f, (trainSkillLv [2] + 1)) -1) / 0.25f));
		upgradeCoin [3] = (ulong)((5000.0f * (Mathf.Pow(1.25f, (trainSkillLv [3] + 1)) -1) / 0.25f));
		upgradeCoin [4] = (ulong)((10000.0f * (Mathf.Pow(1.25f, (trainSkillLv [4] + 1)) -1) / 0.25f));
		upgradeCoin [5] = (ulong)((25000.0f * (Mathf.Pow(1.25f, (trainSkillLv [5] + 1)) -1) / 0.25f));
		upgradeCoin [6] = (ulong)((50000.0f * (Mathf.Pow(1.25f, (trainSkillLv [6] + 1)) -1) / 0.25f));
		upgradeCoin [7] = (ulong)((75000.0f * (Mathf.Pow(1.25f, (trainSkillLv [7] + 1)) -1) / 0.25f));
		upgradeCoin [8] = (ulong)((100000.0f * (Mathf.Pow(1.25f, (trainSkillLv [8] + 1)) -1) / 0.25f));
		// trainPerTouch
		if (trainSkillLv [0] == 0) {
			// Level 0 means the tap skill is not bought. It adds nothing, and its nextAddTrain is
			// not updated because the label shows the upgrade prompt instead.
			trainPerTouch [0] = 0;
		} else {
			// Gain is 5 × (1.1^(lv+1) − 1) / 0.1 + 1, so level 1 gives about 11 and level 2 about
			// 17. nextAddTrain holds that difference, about 6.
			trainPerTouch [0] = (ulong)((5.0f * (Mathf.Pow(1.1f, (trainSkillLv [0] + 1)) -1) / 0.1f + 1));
			nextAddTrain [0] = (ulong)((5.0f * (Mathf.Pow(1.1f, (trainSkillLv [0] + 2)) -1) / 0.1f + 1)) - trainPerTouch[0];

		}
		if (trainSkillLv [1] == 0) {
			trainPerTouch [1] = 0;
		} else {
			trainPerTouch [1] = (ulong)((20.0f * (Mathf.Pow(1.1f, (trainSkillLv [1] + 1)) -1) / 0.1f + 1));
			nextAddTrain [1] = (ulong)((20.0f * (Mathf.Pow(1.1f, (trainSkillLv [1] + 2)) -1) / 0.1f + 1)) - trainPerTouch[1];
		}
		for (int i = 0; i < trainPerTouch.Length; i++) {
			totalTrainPerTouch += trainPerTouch [i];
			if (trainSkillLv [i] > 0) {
				if (languageNum == 1) {
					trainPerTouchTxt [i].text = "훈련도+" + dataMgr.ChangeNumber (trainPerTouch [i]) + "/탭";
					nextAddTrainTxt [i].text = "+" + dataMgr.ChangeNumber (nextAddTrain [i]) + "/탭";
				} else if (languageNum == 2) {
					trainPerTouchTxt [i].text = "TrainExp+" + dataMgr.ChangeNumber (trainPerTouch [i]) + "/tab";
					nextAddTrainTxt [i].text = "+" + dataMgr.ChangeNumber (nextAddTrain [i]) + "/tab";
				}
			} else if (trainSkillLv [i] == 0) {
				if (languageNum == 1) {
					nextAddTrainTxt [i].text = "업그레이드";
				} else if (languageNum == 2) {
					nextAddTrainTxt [i].text = "Upgrade";
				}
			}
		}
		// autoTrain
		// trainSkill 2
		autoTrain [0] = (ulong)((5.0f * (Mathf.Pow(1.1f, (trainSkillLv [2] +1)) -1) / 0.1f +1));
		nextAddTrain [2] = (ulong)((5.0f * (Mathf.Pow(1.1f, (trainSkillLv [2] + 2)) -1) / 0.1f + 1)) - autoTrain[0];
		// trainSkill 3
		autoTrain [1] = (ulong)((10.0f * (Mathf.Pow(1.1f, (trainSkillLv [3] +1)) -1) / 0.1f +1));
		nextAddTrain [3] = (ulong)((10.0f * (Mathf.Pow(1.1f, (trainSkillLv [3] + 2)) -1) / 0.1f + 1)) - autoTrain[1];
		// trainSkill 4
		autoTrain [2] = (ulong)((25.0f * (Mathf.Pow(1.1f, (trainSkillLv [4] +1)) -1) / 0.1f +1));
		nextAddTrain [4] = (ulong)((25.0f * (Mathf.Pow(1.1f, (trainSkillLv [4] + 2)) -1) / 0.1f + 1)) - autoTrain[2];
		// trainSkill 5
		autoTrain [3] = (ulong)((50.0f * (Mathf.Pow(1.1f, (trainSkillLv [5] +1)) -1) / 0.1f +1));
		nextAddTrain [5] = (ulong)((50.0f * (Mathf.Pow(1.1f, (trainSkillLv [5] + 2)) -1) / 0.1f + 1)) - autoTrain[3];
		// trainSkill 6
		autoTrain [4] = (ulong)((100.0f * (Mathf.Pow(1.1f, (trainSkillLv [6] +1)) -1) / 0.1f +1));
		nextAddTrain [6] = (ulong)((100.0f * (Mathf.Pow(1.1f, (trainSkillLv [6] + 2)) -1) / 0.1f + 1)) - autoTrain[4];
		// trainSkill 7
		autoTrain [5] = (ulong)((150.0f * (Mathf.Pow(1.1f, (trainSkillLv [7] +1)) -1) / 0.1f +1));
		nextAddTrain [7] = (ulong)((150.0f * (Mathf.Pow(1.1f, (trainSkillLv [7] + 2)) -1) / 0.1f + 1)) - autoTrain[5];
		// trainSkill 8
		autoTrain [6] = (ulong)((200.0f * (Mathf.Pow(1.1f, (trainSkillLv [8] +1)) -1) / 0.1f +1));
		nextAddTrain [8] = (ulong)((200.0f * (Mathf.Pow(1.1f, (trainSkillLv [8] + 2)) -1) / 0.1f + 1)) - autoTrain[6];
		// The per-second values are computed even at level 0 (about 6 for skill 2), but only
		// skills above level 0 are added to totalAutoTrain.
		for (int i = 0; i < autoTrain.Length; i++) {
			int temp = i + 2;
			if (trainSkillLv [temp] > 0) {
				if (languageNum == 1) {
					trainPerSecondTxt [i].text = "훈련도+" + dataMgr.ChangeNumber (autoTrain [i]) + "/초";
					nextAddTrainTxt [temp].text = "+" + dataMgr.ChangeNumber (nextAddTrain [temp]) + "/초";
				} else if (languageNum == 2) {
					trainPerSecondTxt [i].text = "TrainExp+" + dataMgr.ChangeNumber (autoTrain [i]) + "/s";
					nextAddTrainTxt [temp].text = "+" + dataMgr.ChangeNumber (nextAddTrain [temp]) + "/s";
				}
				totalAutoTrain += autoTrain [i];
				if (!isAuto) {
					isAuto = true;
				}
			} else if (trainSkillLv [temp] == 0) {
				if (languageNum == 1) {
					nextAddTrainTxt [temp].text = "업그레이드";
				} else if (languageNum == 2) {
					nextAddTrainTxt [temp].text = "Upgrade";
				}
			}
		}
		// for Img
		for (int i = 0; i < trainBtns.Length; i++) {
			// Costs and labels are read by the same index as trainBtns, so trainBtns must have no
			// more than nine entries.
			upgradeCoinTxt [i].text = dataMgr.ChangeNumber (upgradeCoin [i]);
			// A button is usable only if the saved coin covers its cost. Buttons 1 to 8 also need
			// train level 20, 30, 50, 75, 100, 125, 150 or 200 respectively; button 0 has no level
			// gate.
			if (savedCoin >= upgradeCoin [i]) {
				if (i == 0) {
					trainBtns [0].interactable = true;
					newImage.SetActive (true);
					trainImg = true;
				} else if (i == 1) {
					if (dataMgr.GetTrainLevel () >= 20) {
						trainBtns [1].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [1].interactable = false;
					}
				} else if (i == 2) {
					if (dataMgr.GetTrainLevel () >= 30) {
						trainBtns [2].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [2].interactable = false;
					}
				} else if (i == 3) {
					if (dataMgr.GetTrainLevel () >= 50) {
						trainBtns [3].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [3].interactable = false;
					}
				} else if (i == 4) {
					if (dataMgr.GetTrainLevel () >= 75) {
						trainBtns [4].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [4].interactable = false;
					}
				} else if (i == 5) {
					if (dataMgr.GetTrainLevel () >= 100) {
						trainBtns [5].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [5].interactable = false;
					}
				} else if (i == 6) {
					if (dataMgr.GetTrainLevel () >= 125) {
						trainBtns [6].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [6].interactable = false;
					}
				} else if (i == 7) {
					if (dataMgr.GetTrainLevel () >= 150) {
						trainBtns [7].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [7].interactable = false;
					}
				} else if (i == 8) {
					if (dataMgr.GetTrainLevel () >= 200) {
						trainBtns [8].interactable = true;
						newImage.SetActive (true);
						trainImg = true;
					} else {
						trainBtns [8].interactable = false;
					}
				}
			} else {
				trainBtns [i].interactable = false;
			}
		}
		// newImage stays on only if at least one upgrade is both affordable and unlocked.
		if (!trainImg) {
			newImage.SetActive (false);
		}
	}

	/// <summary>
	/// Charges the cost computed by the last SetTrainData run, then saves the raised level and the
	/// reduced coin. It does not recompute anything, so the arrays, labels and buttons reflect the
	/// old level until SetTrainData runs again.
	/// </summary>
	public void ButtonUpgradeTrain(int num) {
		ulong savedCoin = dataMgr.GetCoin ();
		if (savedCoin >= upgradeCoin [num]) {
			soundMgr.BonusSoundOn ();
			savedCoin -= upgradeCoin [num];
			trainSkillLv [num]++;
			dataMgr.SetTrainSkillLevel (num, trainSkillLv [num]);
			dataMgr.SetCoin (savedCoin);
		}
	}

	/// <summary>
	/// Does nothing during a league game or while the stone panel is shown. One call adds
	/// totalTrainPerTouch, or twice that under skill 1, and raises at most one level. On a
	/// level-up, SetTrainState(true) sets the saved experience to 0, so any amount past maxTrainExp
	/// is not carried over.
	/// </summary>
	public void AddTrain() {
		if (!leagueMgr.gameStart && trainStart) {
			StartCoroutine (PlayShootAnim());
			ulong trainExp = dataMgr.GetTrainExp ();
			if (!isSkill1) {
				trainExp += totalTrainPerTouch;
				trainExpSlider.value = trainExp;
			} else {
				trainExp += (totalTrainPerTouch * 2);
				trainExpSlider.value = trainExp;
			}
			trainExpTxt.text = dataMgr.ChangeNumber (trainExp) + "/" + dataMgr.ChangeNumber (maxTrainExp);
			dataMgr.SetTrainExp (trainExp);
			if (trainExp >= maxTrainExp) {
				int trainLv = dataMgr.GetTrainLevel (); // level
				trainLv++;
				dataMgr.SetTrainLevel (trainLv);
				SetTrainState (true);
			}
			StartCoroutine (ShowTrainTextAnim ());
		}
	}

	/// <summary>
	/// Same flow as AddTrain, but it uses totalAutoTrain, plays no shoot animation and shows its
	/// own floating text.
	/// </summary>
	void AutoAddTrain() {
		if (!leagueMgr.gameStart && trainStart) {
			ulong trainExp = dataMgr.GetTrainExp ();
			if (!isSkill1) {
				trainExp += totalAutoTrain;
				trainExpSlider.value = trainExp;
			} else {
				trainExp += (totalAutoTrain * 2);
				trainExpSlider.value = trainExp;
			}
			trainExpTxt.text = dataMgr.ChangeNumber (trainExp) + "/" + dataMgr.ChangeNumber (maxTrainExp);
			dataMgr.SetTrainExp (trainExp);
			if (trainExp >= maxTrainExp) {
				int trainLv = dataMgr.GetTrainLevel (); // level
				trainLv++;
				dataMgr.SetTrainLevel (trainLv);
				SetTrainState (true);
			}
			StartCoroutine (ShowAutoTrainTextAnim ());
		}
	}

	/// <summary>
	/// Sets the Train flag and clears it 0.01 s later, so each tap pulses the animator instead of
	/// leaving the flag on.
	/// </summary>
	IEnumerator PlayShootAnim() {
		charAnim.SetBool ("Train", true);
		soundMgr.TrainSoundOn ();
		yield return new WaitForSeconds (0.01f);
		charAnim.SetBool ("Train", false);
	}

	/// <summary>
	/// trainStart false blocks both AddTrain and AutoAddTrain, so gains only count while the train
	/// panel is shown.
	/// </summary>
	public void ButtonMode() {
		soundMgr.ButtonPushSoundOn ();
		if (!trainStart) {
			trainStart = true;
			pickStonePanel.SetActive (false);
			trainPanel.SetActive (true);
		} else {
			trainStart = false;
			trainPanel.SetActive (false);
			pickStonePanel.SetActive (true);
		}
	}

	/// <summary>
	/// num 1 starts a 30-second double-gain window and num 2 a 60-second run of AddTrain calls.
	/// Each locks its SkillManager button (0 or 2) until Update sees its slider empty. Calling
	/// again while active restarts the full time; other values do nothing.
	/// </summary>
	public void UseTrainSkill(int num) {
		if (num == 1) {
			trainSKillImg1.SetActive (true);
			trainSlider1.maxValue = 30.0f;
			trainSlider1.value = 30.0f;
			isSkill1 = true;
			skillMgr.CheckButtonLock (0, true);
		} else if (num == 2) {
			trainSKillImg2.SetActive (true);
			trainSlider2.maxValue = 60.0f;
			trainSlider2.value = 60.0f;
			isSkill2 = true;
			skillMgr.CheckButtonLock (2, true);
		}
	}

	// Show TrainAnimText
	IEnumerator ShowTrainTextAnim() {
		// The floating text lasts 0.3 s. It follows the same isSkill1 rule as AddTrain, which
		// starts it right after adding, so the amount matches the gain just applied.
		GameObject trainAnimTxt = Instantiate (Resources.Load ("TrainAnimText")) as GameObject;
		trainAnimTxt.transform.SetParent (mainCanvas);
		trainAnimTxt.transform.localPosition = new Vector2 (0, 390);
		if (!isSkill1) {
			if (languageNum == 1) {
				trainAnimTxt.GetComponent<Text> ().text = "훈련도+" + dataMgr.ChangeNumber (totalTrainPerTouch);
			} else if (languageNum == 2) {
				trainAnimTxt.GetComponent<Text> ().text = "TrainExp+" + dataMgr.ChangeNumber (totalTrainPerTouch);
			}
		} else {
			if (languageNum == 1) {
				trainAnimTxt.GetComponent<Text> ().text = "훈련도+" + dataMgr.ChangeNumber (totalTrainPerTouch * 2);
			} else if (languageNum == 2) {
				trainAnimTxt.GetComponent<Text> ().text = "TrainExp+" + dataMgr.ChangeNumber (totalTrainPerTouch * 2);
			}
		}
		yield return new WaitForSeconds (0.3f);
		Destroy (trainAnimTxt);
	}

	IEnumerator ShowAutoTrainTextAnim() {
		GameObject trainAnimTxt = Instantiate (Resources.Load ("AutoTrainAnimText")) as GameObject;
		trainAnimTxt.transform.SetParent (mainCanvas);
		trainAnimTxt.transform.localPosition = new Vector2 (0, 390);
		if (!isSkill1) {
			if (languageNum == 1) {
				trainAnimTxt.GetComponent<Text> ().text = "훈련도+" + dataMgr.ChangeNumber (totalAutoTrain);
			} else if (languageNum == 2) {
				trainAnimTxt.GetComponent<Text> ().text = "TrainExp+" + dataMgr.ChangeNumber (totalAutoTrain);
			}
		} else {
			if (languageNum == 1) {
				trainAnimTxt.GetComponent<Text> ().text = "훈련도+" + dataMgr.ChangeNumber (totalAutoTrain * 2);
			} else if (languageNum == 2) {
				trainAnimTxt.GetComponent<Text> ().text = "TrainExp+" + dataMgr.ChangeNumber (totalAutoTrain * 2);
			}
		}
		yield return new WaitForSeconds (0.3f);
		Destroy (trainAnimTxt);
	}

	IEnumerator ShowTrainLvUpTextAnim() {
		soundMgr.BonusSoundOn ();
		GameObject lvUpAnimTxt = Instantiate (Resources.Load ("LevelUpText")) as GameObject;
		lvUpAnimTxt.transform.SetParent (mainCanvas);
		lvUpAnimTxt.transform.localPosition = new Vector2 (14.5f, 590);
		yield return new WaitForSeconds (0.5f);
		Destroy (lvUpAnimTxt);
	}

	/// <summary>
	/// Mirrors SetBoyCharacter for a change made during play. num 1 swaps form 0 for form 1. num 2
	/// hides the first active one of forms 0 and 1, then shows form 2.
	/// </summary>
	public void ChangeBoyCharacter(int num) {
		if (num == 1) {
			boyCharacter [0].SetActive (false);
			boyCharacter [1].SetActive (true);
			charAnim = boyAnims [1];
			leagueMgr.characterAnim = boyAnims [1];
			stoneMgr.charAnim = boyAnims [1];
			if (languageNum == 1) {
				trainSkillInfoTxt [0].text = "1차진화 완료";
				trainSkillInfoTxt [0].fontSize = 23;
			} else if (languageNum == 2) {
				trainSkillInfoTxt [0].text = "Evolution\ncompleted";
				trainSkillInfoTxt [0].fontSize = 20;
			}
		} else if (num == 2) {
			if (boyCharacter [0].activeInHierarchy) {
				boyCharacter [0].SetActive (false);
			} else if (boyCharacter [1].activeInHierarchy) {
				boyCharacter [1].SetActive (false);
			}
			boyCharacter [2].SetActive (true);
			charAnim = boyAnims [2];
			leagueMgr.characterAnim = boyAnims [2];
			stoneMgr.charAnim = boyAnims [2];
			if (languageNum == 1) {
				trainSkillInfoTxt [0].text = "1차진화 완료";
				trainSkillInfoTxt [1].text = "2차진화 완료";
				trainSkillInfoTxt [0].fontSize = 23;
				trainSkillInfoTxt [1].fontSize = 23;
			} else if (languageNum == 2) {
				trainSkillInfoTxt [0].text = "-Evolution\n     completed";
				trainSkillInfoTxt [1].text = "-Evolution\n     completed";
				trainSkillInfoTxt [0].fontSize = 20;
				trainSkillInfoTxt [1].fontSize = 20;
			}
		}
	}
}
