/*
 * Owns the music on/off setting. Awake restores it from the saved music key, and SetMusic applies
 * it and saves it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioSource bgmAudio;

	public AudioSource clickAudio;

	public static SoundManager instance;

	public bool MusicOpen;

	private void Awake()
	{
		SoundManager.instance = this;
		this.InitMusic();
	}

	public void InitMusic()
	{
		bool isopen = true;
		if (Memory_Tool.HasMemory("music"))
		{
			// No key means on, and a stored value above 0 means on, so a stored 0 turns music off.
			isopen = (Memory_Tool.GetInt("music", -1) > 0);
		}
		this.SetMusic(isopen);
	}

	public void SetMusic(bool isopen)
	{
		this.MusicOpen = isopen;
		this.TempSetMusic(isopen, false);
		int value = (!this.MusicOpen) ? 0 : 1;
		Memory_Tool.SetInt("music", value);
		AudioListener.pause = !isopen;
	}

	public void TempSetMusic(bool isopen, bool isdef = false)
	{
		if (isdef)
		{
			// With isdef true the argument is ignored and MusicOpen is applied. This method never
			// touches the saved key or AudioListener.pause.
			isopen = this.MusicOpen;
		}
		this.bgmAudio.gameObject.SetActive(isopen);
		this.clickAudio.gameObject.SetActive(isopen);
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
