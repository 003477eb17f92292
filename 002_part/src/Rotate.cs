/*
 * Tumbles its object by a fixed amount on all three axes every physics step.
 */
using System;

[System.Serializable]
public class Rotate : UnityEngine.MonoBehaviour
{

	public virtual void FixedUpdate()
	{
		this.transform.Rotate(3f, 1f, 0.5f);
	}

}
