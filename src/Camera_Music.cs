/*
 * Switches game audio between two AudioMixer snapshots with a matching button sprite, and keeps
 * the choice in PlayerPrefs under MUTE. Start restores the saved state; OnMusic flips it and saves
 * at once.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class Camera_Music : MonoBehaviour {
	public AudioMixerSnapshot nomar;
	public AudioMixerSnapshot Mute;
	private int isMute = 0;
	public Sprite spriteNomar;
	public Sprite spriteMute;
	public Image musicImage;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key is absent, so a first run starts unmuted. Values other
		// than 0 or 1 apply neither state.
		isMute = PlayerPrefs.GetInt("MUTE");
		if (isMute == 0)
		{
			musicImage.sprite = spriteNomar;
			nomar.TransitionTo(.01f);
		}
		if (isMute == 1)
		{
			musicImage.sprite = spriteMute;
			Mute.TransitionTo(.01f);
		}
	}
	
	public void OnMusic () {
		if (isMute == 0)
		{
			Mute.TransitionTo(.01f);
			musicImage.sprite = spriteMute;
			isMute = 1;
			PlayerPrefs.SetInt("MUTE", isMute);
			PlayerPrefs.Save();
			return;
		}
		if (isMute == 1)
		{
			nomar.TransitionTo(.01f);
			musicImage.sprite = spriteNomar;
			isMute = 0;
			PlayerPrefs.SetInt("MUTE", isMute);
			PlayerPrefs.Save();
			return;
		}
	}
}
