/*
 * When it hits an object tagged "Crate", spawns the explosion at the first contact point, aligned
 * to its normal, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Projectile : MonoBehaviour

{
	public GameObject explosion;
	
	public virtual void OnCollisionEnter (Collision collision)
	{	
		if (collision.gameObject.tag == "Crate")
		{		
			var contact = collision.contacts[0];
			var rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			var obj = (GameObject)Instantiate(explosion, contact.point, rot);
			Destroy(this.gameObject);	
		}
		else
		{
			return;	
		}	
	}
}
