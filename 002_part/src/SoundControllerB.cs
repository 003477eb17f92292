/*
 * Adds an audio source that plays the wood clip at 40 percent of woodVolume; playCreak replays it
 * on demand.
 */
using System;

[System.Serializable]
public class SoundControllerB : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip wood;
	public float woodVolume;
	private UnityEngine.AudioSource woodAudio;

	public SoundControllerB()
	{
		this.woodVolume = 1f;
	}

	public virtual void Awake()
	{
		// Scaled once in Awake, so the default of 1 becomes 0.4.
		this.woodVolume = this.woodVolume * 0.4f;
		this.woodAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.woodAudio.loop = false;
		this.woodAudio.playOnAwake = true;
		this.woodAudio.clip = this.wood;
		this.woodAudio.volume = this.woodVolume;
	}

	public virtual void playCreak()
	{
		this.woodAudio.Play();
	}

}
