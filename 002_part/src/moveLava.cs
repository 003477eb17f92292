/*
 * Moves the object between two fixed positions every 30 frames, alternating height; a frame
 * counter and a flag flipped on each move pick the next one.
 */
using UnityEngine;

[System.Serializable]
public class moveLava : MonoBehaviour
{
    public bool blnMoveDir;
    public float count = 0;
    public float count2;

	// Update is called once per frame
    public virtual void Update()
    {
        // The counter resets to 0 and is then incremented to 1, so moves recur every 30 frames.
        if (count == 30) {
            count = 0;
            if (blnMoveDir) {
                transform.position = new Vector3(5.4f + 0.2f * Time.deltaTime, -16.8f, 10.5f);
                blnMoveDir = false;
            } else {
                transform.position = new Vector3(5.4f + -0.2f * Time.deltaTime, -16.6f, 10.5f);
                blnMoveDir = true;
            }
        }
        count += 1;
    }
    public virtual void Main() { }
}
