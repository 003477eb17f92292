/*
 * Rocks the object about its Z axis on a sine of game time, keeping the Y rotation captured in
 * Start and zeroing X.
 */
using UnityEngine;

public class PendulumSway : MonoBehaviour 
{
	public float mAngle = 30;
	public float mSpeed = 3;
	public bool mMinus = false;
	
	public float mStartYRotation;
	public void Start()
	{
		mStartYRotation = this.transform.eulerAngles.y;
	}
	public void FixedUpdate()
	{
		// mMinus mirrors the swing; either way Z stays within plus or minus mAngle degrees.
		if (mMinus)
			this.transform.eulerAngles = new Vector3(
				0,
				mStartYRotation, 
				-mAngle * Mathf.Sin(mSpeed * Time.time));
		else
			this.transform.eulerAngles = new Vector3(
				0,
				mStartYRotation, 
				 mAngle * Mathf.Sin(mSpeed * Time.time));
	}
}
