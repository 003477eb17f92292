/*
 * Spins its object about y by mIncrementBy degrees each physics step until the total reaches
 * mRotateAmount. On the object named "Number" it also plays a spin sound while turning and stops
 * it when done. Three seconds after the spin ends, that object hides every entry in mBarrels.
 */
using System;

[System.Serializable]
public class NumberWheel : UnityEngine.MonoBehaviour
{
	public int mIncrementBy;
	public int mRotateAmount;
	public UnityEngine.Transform[] mBarrels;
	private int mCurrentAmount;
	private bool mDoneOnce;
	private bool mTriggeredOnce;
	private float mStartTime;
	public UnityEngine.AudioClip AudioClipSpinning;
	public float AudioVolumeSpinning;
	private UnityEngine.AudioSource AudioSourceSpinning;

	public NumberWheel()
	{
		this.AudioVolumeSpinning = 1f;
	}

	public virtual void Awake()
	{
		// Only the "Number" object gets an audio source, and every later use of it is behind the
		// same name check.
		if (this.transform.name == "Number")
		{
			this.AudioSourceSpinning = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
			this.AudioSourceSpinning.loop = false;
			this.AudioSourceSpinning.playOnAwake = false;
			this.AudioSourceSpinning.clip = this.AudioClipSpinning;
			this.AudioSourceSpinning.volume = this.AudioVolumeSpinning;
			this.AudioSourceSpinning.pitch = 2f;
		}
	}

	public virtual void FixedUpdate()
	{
		// With an increment of 10 and an amount of 360, the spin takes 36 steps.
		if (this.mCurrentAmount < this.mRotateAmount)
		{
			if (this.transform.name == "Number" && !this.mTriggeredOnce)
			{
				this.mTriggeredOnce = true;
				if (!this.AudioSourceSpinning.isPlaying)
				{
					this.AudioSourceSpinning.Play();
				}
			}
			this.transform.Rotate(0f, this.mIncrementBy, 0f);
			this.mCurrentAmount = this.mCurrentAmount + this.mIncrementBy;
			return;
		}
		if (!this.mDoneOnce)
		{
			this.mDoneOnce = true;
			// The first step after spinning records when the wait begins; the 3-second hide is
			// timed from here.
			this.mStartTime = UnityEngine.Time.time;
		}
		else
		{
			if (this.transform.name == "Number")
			{
				if (this.AudioSourceSpinning.isPlaying)
				{
					this.AudioSourceSpinning.Stop();
				}
				if (UnityEngine.Time.time >= this.mStartTime + 3f)
				{
					int i = default(int);
					while (i < this.mBarrels.Length)
					{
						this.mBarrels[i].gameObject.active = false;
						i = i + 1;
					}
				}
			}
		}
	}
}
