/*
 * Plays background music and effects through two AudioSources and keeps each mute choice in
 * PlayerPrefs, where 1 means muted and the default 0 means audible. Start applies the saved
 * choices, then starts a random main track. Each effect method fires one clip on the shared
 * effects source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource sfxAudioSource;
	public AudioSource bgmAudioSource;
	public AudioClip[] mainBack;
	public AudioClip[] leagueBack;
	public AudioClip trainSound;
	public AudioClip pickSound;
	public AudioClip coinSound;
	public AudioClip goldStoneSound;
	public AudioClip buttonPushSound;
	public AudioClip buttonBackSound;
	public AudioClip bombSound;
	public AudioClip bonusSound;
	public AudioClip waterSound;
	public AudioClip waterEndSound;
	public AudioClip waterBadSound;
	public AudioClip comboSound;

	void Start()
	{
		if(PlayerPrefs.GetInt("PlayerBGM") == 1)
			bgmAudioSource.mute = true;

		if(PlayerPrefs.GetInt("PlayerSFX") == 1)
			sfxAudioSource.mute = true;

		PlayMainBack();
	}

	public void PlayMainBack()
	{
		// Random.Range with ints excludes the upper bound, so this picks index 0 to 2 and mainBack
		// needs at least three clips; leagueBack below needs two.
		int num = Random.Range(0, 3);
		bgmAudioSource.clip = mainBack[num];
		bgmAudioSource.Play();
	}

	public void PlayLeagueBack()
	{
		int num = Random.Range(0, 2);
		bgmAudioSource.clip = leagueBack[num];
		bgmAudioSource.Play();
	}

	public void ButtonPushSoundOn()
	{
		sfxAudioSource.PlayOneShot(buttonPushSound);
	}

	public void ButtonBackSoundOn()
	{
		sfxAudioSource.PlayOneShot(buttonBackSound);
	}

	public void TrainSoundOn()
	{
		sfxAudioSource.PlayOneShot(trainSound);
	}

	public void PickSoundOn()
	{
		sfxAudioSource.PlayOneShot(pickSound);
	}

	public void CoinSoundOn()
	{
		sfxAudioSource.PlayOneShot(coinSound);
	}

	public void GoldSoundOn()
	{
		sfxAudioSource.PlayOneShot(goldStoneSound);
	}

	public void BombSoundOn()
	{
		// A volume scale of 2 makes the bomb louder than the other effects.
		sfxAudioSource.PlayOneShot(bombSound, 2.0f);
	}

	public void BonusSoundOn()
	{
		sfxAudioSource.PlayOneShot(bonusSound);
	}

	public void WaterSoundOn()
	{
		sfxAudioSource.PlayOneShot(waterSound);
	}

	public void WaterEndSoundOn()
	{
		sfxAudioSource.PlayOneShot(waterEndSound);
	}

	public void WaterBadSoundOn()
	{
		sfxAudioSource.PlayOneShot(waterBadSound);
	}

	public void ComboSoundOn() {
		sfxAudioSource.PlayOneShot(comboSound);
	}

	public void ButtonMuteBGM()
	{
		int mute = PlayerPrefs.GetInt("PlayerBGM");
		// Toggles the saved flag. Muting only silences the source while it keeps playing, whereas
		// unmuting also restarts it with a new random main track.
		if(mute == 0)
		{
			PlayerPrefs.SetInt("PlayerBGM", 1);
			bgmAudioSource.mute = true;
		}
		else
		{
			PlayerPrefs.SetInt("PlayerBGM", 0);
			bgmAudioSource.mute = false;
			PlayMainBack();
		}
	}

	public void ButtonMuteSFX()
	{
		// Same toggle for effects, without restarting anything.
		int mute = PlayerPrefs.GetInt("PlayerSFX");
		if(mute == 0)
		{
			PlayerPrefs.SetInt("PlayerSFX", 1);
			sfxAudioSource.mute = true;
		}
		else
		{
			PlayerPrefs.SetInt("PlayerSFX", 0);
			sfxAudioSource.mute = false;
		}
	}
}
