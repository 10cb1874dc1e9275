/*
 * Switches the main content tabs and tutorial pages, opens and closes the settings and tutorial
 * panels, passes music and effect toggles to SoundManager, and fills the shop labels from the
 * train level. Each Button handler plays a SoundManager sound first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

	public SoundManager soundMgr;
	public AutoManager autoMgr;
	public DataManager dataMgr;
	public GameObject[] contentsPanel, tutorialPanels;
	public Button[] contentsButton;
	public GameObject setPanel, tutoPanel;
	public Text shopCoinTxt, shopStoneTxt, shopCoinGoldTxt, shopStoneGoldTxt;

	// Use this for initialization
	void Start () {
		contentsPanel [0].SetActive (true);
	}

	/// <summary>
	/// ShowOffPanels has just hidden every panel and reset each button to white, so the chosen
	/// panel is shown and its button greyed to mark the open tab.
	/// </summary>
	public void ButtonContents(int num) {
		soundMgr.ButtonPushSoundOn ();
		ShowOffPanels ();
		if (!contentsPanel [num].activeInHierarchy) {
			contentsPanel [num].SetActive (true);
			contentsButton [num].image.color = new Color32 (114, 114, 114, 255);
		}
	}

	public void ButtonTutorial(int num) {
		soundMgr.ButtonPushSoundOn ();
		ShowOffTuto ();
		if (!tutorialPanels [num].activeInHierarchy) {
			tutorialPanels [num].SetActive (true);
		}
	}

	/// <summary>
	/// Indexes contentsButton by contentsPanel's length, so contentsButton needs at least as many
	/// entries.
	/// </summary>
	void ShowOffPanels() {
		for (int i = 0; i < contentsPanel.Length; i++) {
			if (contentsPanel [i].activeInHierarchy) {
				contentsPanel [i].SetActive (false);
			}
			contentsButton [i].image.color = new Color32 (255, 255, 255, 255);
		}
	}

	void ShowOffTuto() {
		for (int i = 0; i < tutorialPanels.Length; i++) {
			if (tutorialPanels [i].activeInHierarchy) {
				tutorialPanels [i].SetActive (false);
			}
		}
	}

	public void SettingShop() {
		int level = dataMgr.GetTrainLevel ();
		ulong addCoin = 0, addStone = 0;
		// Coins use 10000 × (1.3^level − 1) / 0.3 + 1, and stones use 500 and 1.1 the same way.
		// Level 0 gives 1 of each; level 1 gives about 10001 coins and 501 stones. Both prices are
		// level × 10.
		addCoin = (ulong)((10000.0f * (Mathf.Pow (1.3f, level) -1) / 0.3f + 1));
		addStone = (ulong)((500.0f * (Mathf.Pow (1.1f, level) -1) / 0.1f + 1));
		shopCoinTxt.text = dataMgr.ChangeNumber (addCoin);
		shopCoinGoldTxt.text = (level * 10).ToString ();
		shopStoneTxt.text = dataMgr.ChangeNumber (addStone);
		shopStoneGoldTxt.text = (level * 10).ToString ();
	}

	public void ButtonSetting() { // Open
		soundMgr.ButtonPushSoundOn ();
		setPanel.SetActive (true);
	}

	/// <summary>
	/// Only 2 and 3 close a panel; other values just play the back sound.
	/// </summary>
	public void ButtonClose(int num) { // Close
		soundMgr.ButtonBackSoundOn ();
		if (num == 2) { // setPanel
			setPanel.SetActive (false);
		} else if (num == 3) { // tutoPanel
			tutoPanel.SetActive (false);
		}
	}

	public void ButtonBGM() {
		soundMgr.ButtonPushSoundOn ();
		soundMgr.ButtonMuteBGM ();
	}

	public void ButtonSFX() {
		soundMgr.ButtonPushSoundOn ();
		soundMgr.ButtonMuteSFX ();
	}

	public void ButtonTuto() { // Open
		soundMgr.ButtonPushSoundOn ();
		tutoPanel.SetActive (true);
	}
}
