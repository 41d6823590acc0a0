/*
 * Awake registers the manager and mutes or unmutes every source from the stored choice. soundOnOff
 * flips that choice, reapplies it and redraws the button, so soundHandler must be set before it is
 * called. The remaining methods start or stop single sources.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sounds across scenes. The choice of sound on or off is kept in PlayerPrefs;
/// soundHandler is the current scene's sound button, child 0 showing on and child 1 off.
/// </summary>
public class SoundManagaer : MonoBehaviour {

	public static SoundManagaer _obj;
	public GameObject soundHandler;
	public AudioSource introMusic, gameOverMusic, inGameBGSound, crowdSound, ballHitSound, bowledSound, monkeyCatchSound, mileStoneSound;

	void Awake () {
		_obj = this;
		DontDestroyOnLoad(gameObject);
		MuteSounds();
	}

	AudioSource[] AllSounds()
	{
		return new AudioSource[] { introMusic, gameOverMusic, inGameBGSound, crowdSound, ballHitSound, bowledSound, monkeyCatchSound, mileStoneSound };
	}

	bool IsSoundOn()
	{
		// A missing SOUND_OFF key reads as 0, so sound starts on.
		return PlayerPrefs.GetInt("SOUND_OFF") == 0;
	}

	void MuteSounds()
	{
		foreach(AudioSource sound in AllSounds())
		{
			sound.mute = !IsSoundOn();
		}
	}

	public void soundOnOff()
	{
		// This stores 1 when sound was on and 0 when it was off. Both following calls read the
		// prefs again, so they see the new value.
		PlayerPrefs.SetInt("SOUND_OFF", IsSoundOn() ? 1 : 0);
		MuteSounds();
		toggleSoundButton();
	}

	public void toggleSoundButton()
	{
		soundHandler.transform.GetChild(0).gameObject.SetActive(IsSoundOn());
		soundHandler.transform.GetChild(1).gameObject.SetActive(!IsSoundOn());
	}

	public void StopAllSounds()
	{
		foreach(AudioSource sound in AllSounds())
		{
			sound.Stop();
		}
	}

	public void PlayIntroMusic() { introMusic.Play(); }
	public void StopIntroMusic() { introMusic.Stop(); }
	public void StopGameOverMusic() { gameOverMusic.Stop(); }
	public void PlayInGameBGSound() { inGameBGSound.Play(); }
	public void PlayCrowdSound() { crowdSound.Play(); }
	public void PlayBallHitSound() { ballHitSound.Play(); }
	public void PlayBowledSound() { bowledSound.Play(); }
	public void MonkeyCatch() { monkeyCatchSound.Play(); }
	public void PlayMileStoneSound() { mileStoneSound.Play(); }
}
