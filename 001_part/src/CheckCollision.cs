using UnityEngine;

/// <summary>
/// Handles collision detection between the player and various game objects
/// </summary>
[System.Serializable]
public class CheckCollision : MonoBehaviour
{
    /// <summary>
    /// Indicates whether player has collided with an object
    /// </summary>
    public static bool mblnCollision;

    /// <summary>
    /// Name of the object that registered the contact
    /// </summary>
    public static string mstrContactObject;

    /// <summary>
    /// Indicates whether player has completed the game
    /// </summary>
    public static bool mblnGameCompleted;

    /// <summary>
    /// Indicates whether the shock effect has been shown at startup
    /// </summary>
    public static bool mblnShownShockOnStartUp;

    /// <summary>
    /// Check if shock effect has been shown at startup
    /// </summary>
    /// <returns>True if shock effect has been shown</returns>
    public static bool getShownShockOnStartUp()
    {
        // The field is static, so every instance shares it, and the value persists until it is set
        // again.
        return mblnShownShockOnStartUp;
    }

    /// <summary>
    /// Set whether shock effect has been shown at startup
    /// </summary>
    /// <param name="blnValue">New value to set</param>
    public static void setShownShockOnStartUp(bool blnValue)
    {
        mblnShownShockOnStartUp = blnValue;
    }

    /// <summary>
    /// Called when this object collides with another
    /// </summary>
    /// <param name="collision">Collision data</param>
    public void OnCollisionEnter(Collision collision)
    {
    }

    /// <summary>
    /// Called when this object enters another object's trigger collider
    /// Handles detection of collisions and game completion
    /// </summary>
    /// <param name="other">The other collider that triggered this event</param>
    public void OnTriggerEnter(Collider other)
    {
        // Store the name of this object
        mstrContactObject = name;

        // Check if collided with game completion trigger
        if (other.name == "Game Completed")
        {
            // The finish trigger sets only the completion flag and leaves the collision flag
            // unchanged. The exact, case-sensitive name match decides which branch runs. The
            // contact name was already stored above, so it changes here too.
            setGameCompleted(true);
        }
        else
        {
            // Set collision flag for any other object
            setCollision(true);
        }
    }

    /// <summary>
    /// Check if a collision has occurred
    /// </summary>
    /// <returns>True if collision has occurred</returns>
    public static bool getCollision()
    {
        // This stays true until something calls setCollision(false). Nothing in this class clears
        // it.
        return mblnCollision;
    }

    /// <summary>
    /// Set the collision state
    /// </summary>
    /// <param name="blnValue">New collision state</param>
    public static void setCollision(object blnValue)
    {
        // The argument must be a boxed bool. Any other type throws InvalidCastException, and null
        // throws NullReferenceException.
        mblnCollision = (bool)blnValue;
    }

    /// <summary>
    /// Get the name of the object that registered the last contact
    /// </summary>
    /// <returns>Name of the contacted object</returns>
    public static string getContactObject()
    {
        // This is this object's own name, not the other collider's. It stays null until the first
        // trigger entry.
        return mstrContactObject;
    }

    /// <summary>
    /// Set the game completion state
    /// </summary>
    /// <param name="blnValue">New game completion state</param>
    public static void setGameCompleted(object blnValue)
    {
        // Same rule as setCollision: only a boxed bool is accepted. Null or any other type throws
        // at this cast.
        mblnGameCompleted = (bool)blnValue;
    }

    /// <summary>
    /// Check if the game has been completed
    /// </summary>
    /// <returns>True if game is completed</returns>
    public static bool getGameCompleted()
    {
        // Once true, this stays set until setGameCompleted(false) is called.
        return mblnGameCompleted;
    }
}
