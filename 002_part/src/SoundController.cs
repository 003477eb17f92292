/*
 * Plays three music tracks in turn across scene loads. The first instance adds three audio sources
 * to its own object, keeps that object alive with DontDestroyOnLoad, and stores the sources in
 * static fields. Start picks the saved track, and FixedUpdate moves to the next one whenever the
 * current one stops, saving its number to PlayerPrefs as currentTrack. The static mblnRanOnce lets
 * ControlSound start playback once per track change.
 */
using System;

[System.Serializable]
public class SoundController : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip AudioClipTrackOne;
	public float AudioVolumeTrackOne;
	public UnityEngine.AudioClip AudioClipTrackTwo;
	public float AudioVolumeTrackTwo;
	public UnityEngine.AudioClip AudioClipTrackThree;
	public float AudioVolumeTrackThree;
	private static UnityEngine.AudioSource AudioSourceTrackOne;
	private static UnityEngine.AudioSource AudioSourceTrackTwo;
	private static UnityEngine.AudioSource AudioSourceTrackThree;
	private static UnityEngine.AudioSource AudioSourceCurrent;
	private static bool mblnRanOnce;

	public SoundController()
	{
		this.AudioVolumeTrackOne = 1f;
		this.AudioVolumeTrackTwo = 1f;
		this.AudioVolumeTrackThree = 1f;
	}

	private static int mCurrentTrackNumber = 1;

	public virtual void Awake()
	{
		// A later instance, such as one in a reloaded scene, finds the flag already set, adds no
		// sources of its own and reuses the static ones.
		if (SoundController.mblnRanOnce)
		{
			return;
		}
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
		SoundController.AudioSourceTrackOne = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		SoundController.AudioSourceTrackOne.loop = false;
		SoundController.AudioSourceTrackOne.playOnAwake = false;
		SoundController.AudioSourceTrackOne.clip = this.AudioClipTrackOne;
		SoundController.AudioSourceTrackOne.volume = this.AudioVolumeTrackOne;
		SoundController.AudioSourceTrackTwo = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		SoundController.AudioSourceTrackTwo.loop = false;
		SoundController.AudioSourceTrackTwo.playOnAwake = false;
		SoundController.AudioSourceTrackTwo.clip = this.AudioClipTrackTwo;
		SoundController.AudioSourceTrackTwo.volume = this.AudioVolumeTrackTwo;
		SoundController.AudioSourceTrackThree = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		SoundController.AudioSourceTrackThree.loop = false;
		SoundController.AudioSourceTrackThree.playOnAwake = false;
		SoundController.AudioSourceTrackThree.clip = this.AudioClipTrackThree;
		SoundController.AudioSourceTrackThree.volume = this.AudioVolumeTrackThree;
	}

	public virtual void Start()
	{
		mCurrentTrackNumber = UnityEngine.PlayerPrefs.GetInt("currentTrack");
		// Zero, which PlayerPrefs returns for an unset key, falls back to track 1; any value other
		// than 2 or 3 also selects track one below.
		if (mCurrentTrackNumber == 0)
		{
			mCurrentTrackNumber = 1;
		}
		// Only the first instance chooses and starts a track, but every instance refreshes the
		// static track number above.
		if (SoundController.mblnRanOnce)
		{
			return;
		}
		int trackNumber = mCurrentTrackNumber;

		if (trackNumber == 2)
		{
			SoundController.AudioSourceCurrent = SoundController.AudioSourceTrackTwo;
		}
		else
		{
			if (trackNumber == 3)
			{
				SoundController.AudioSourceCurrent = SoundController.AudioSourceTrackThree;
			}
			else
			{
				SoundController.AudioSourceCurrent = SoundController.AudioSourceTrackOne;
			}
		}
		this.ControlSound(true, 0f);
	}

	public virtual void ControlSound(bool play, float fadeTime)
	{
		if (SoundController.mblnRanOnce)
		{
			return;
		}
		// The flag is set before playing, so repeat calls do nothing until RotateTrackOrder clears
		// it.
		SoundController.mblnRanOnce = true;
		if (play && !SoundController.AudioSourceCurrent.isPlaying)
		{
			SoundController.AudioSourceCurrent.Play();
		}
		else
		{
			if (!play && SoundController.AudioSourceCurrent.isPlaying)
			{
				SoundController.AudioSourceCurrent.Stop();
			}
		}
	}

	public virtual void FixedUpdate()
	{
		// This relies on Start having set AudioSourceCurrent.
		if (!SoundController.AudioSourceCurrent.isPlaying)
		{
			this.RotateTrackOrder();
		}
	}

	public virtual void RotateTrackOrder()
	{
		// Cycles 1, 2, 3 and back to 1: after track 3 the number becomes 4, which wraps to 1.
		mCurrentTrackNumber = mCurrentTrackNumber + 1;
		if (mCurrentTrackNumber == 4)
		{
			mCurrentTrackNumber = 1;
		}
		int trackNumber = mCurrentTrackNumber;

		if (trackNumber == 1)
		{
			SoundController.AudioSourceCurrent = SoundController.AudioSourceTrackOne;
		}
		else
		{
			if (trackNumber == 2)
			{
				SoundController.AudioSourceCurrent = SoundController.AudioSourceTrackTwo;
			}
			else
			{
				if (trackNumber == 3)
				{
					SoundController.AudioSourceCurrent = SoundController.AudioSourceTrackThree;
				}
			}
		}
		UnityEngine.PlayerPrefs.SetInt("currentTrack", mCurrentTrackNumber);
		// Clearing the flag is what lets the ControlSound call below play the new track.
		SoundController.mblnRanOnce = false;
		this.ControlSound(true, 0f);
	}

}
