using UnityEngine;

/// <summary>
/// A crate of a cannon level: it counts once when a projectile hits it, and the level is over when
/// none stands
/// </summary>
[System.Serializable]
public class DestroyCrate : MonoBehaviour
{
    /// <summary>
    /// The crates standing in the level
    /// </summary>
    public static System.Collections.Generic.List<DestroyCrate> marrCrates = new System.Collections.Generic.List<DestroyCrate>();

    /// <summary>
    /// Number of crates destroyed in the level
    /// </summary>
    public static int mNumberOfDestroyedCrates;

    /// <summary>
    /// Adds this crate to the crates standing in the level
    /// </summary>
    public void Awake()
    {
        marrCrates.Add(this);
    }

    /// <summary>
    /// Called when this object collides with another
    /// </summary>
    /// <param name="collision">Collision data</param>
    public void OnCollisionEnter(Collision collision)
    {
        // Only a projectile counts, and only while this crate still stands.
        if (collision.gameObject.GetComponent(typeof(Projectile)) == null || !marrCrates.Remove(this))
        {
            return;
        }
        mNumberOfDestroyedCrates += 1;
        Destroy(gameObject);
    }

    /// <summary>
    /// Check if the level is over
    /// </summary>
    /// <returns>True once a crate was destroyed and none stands</returns>
    public static bool getLevelOver()
    {
        return mNumberOfDestroyedCrates > 0 && marrCrates.Count == 0;
    }

    /// <summary>
    /// Set the number of destroyed crates
    /// </summary>
    /// <param name="intValue">New number of destroyed crates</param>
    public static void setNumberOfDestroyedCrates(int intValue)
    {
        mNumberOfDestroyedCrates = intValue;
    }

    /// <summary>
    /// Empty the crates standing in the level, so that the next level starts fresh
    /// </summary>
    public static void resetArray()
    {
        marrCrates.Clear();
    }
}
