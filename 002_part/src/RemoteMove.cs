/*
 * Moves a character through a scripted move held in a flat array, in up to two sequences. Each
 * sequence shifts a marker Transform by a signed distance, walks the character toward the marker
 * at 4 units per second with walk and idle animations, and turns it about y either before or after
 * the walk. sendArray stores the array and resets the per-sequence flags. Update then rescans
 * every index each frame, and each index's step runs only once its flags allow it, so one move
 * spreads over many frames. doNotRunSecondSequence stops the move after the first sequence, and
 * playerIsMoving reports the moving flag to callers.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Unity adds a CharacterController to the object if one is missing. The movement below still
/// writes transform.position directly and never calls the controller.
/// </summary>
[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.CharacterController))]
public class RemoteMove : MonoBehaviour
{
    /// <summary>
    /// Both clips are referred to by name through the Animation component fetched in Awake.
    /// </summary>
    public AnimationClip idleAnimation;
    public AnimationClip walkAnimation;
    private Animation _animation;
    /// <summary>
    /// Marker that each sequence moves by its distance; the character walks until it passes this
    /// marker on the chosen axis. The character is snapped onto the marker's x and z before the
    /// first sequence and after a full two-sequence move.
    /// </summary>
    public Transform trackPlayer;
    public Light haloLight;
    /// <summary>
    /// Layout read by Update: [0] signed distance, [1] axis "v" for z or "h" for x, [2] "Rotate at
    /// first" or "Rotate at end", [3] y angle in degrees. Indices [4] to [7] repeat this for the
    /// second sequence. Numbers are unboxed with RuntimeServices.UnboxSingle and the axis is
    /// coerced to a string.
    /// </summary>
    public UnityScript.Lang.Array remoteMoveArray;
    public bool bCompletedArrayMoves;
    public bool bCompletedArrayMovesB;
    /// <summary>
    /// First-sequence step flags: each one marks its step as done, so the step runs once per
    /// sendArray even though every index is revisited each frame.
    /// </summary>
    public bool bMovedTrackPlayer;
    public bool bMovedPlayer;
    public bool bRotated;
    /// <summary>
    /// Second-sequence copies of the step flags above, for indices 4 to 6.
    /// </summary>
    public bool bMovedTrackPlayerB;
    public bool bMovedPlayerB;
    public bool bRotatedB;
    /// <summary>
    /// Makes the snap onto the marker at index 0 happen once, before the first marker move.
    /// </summary>
    public bool bAlignedPlayerToTrackPlayer;
    /// <summary>
    /// Set by sendArray and cleared when the last walk of the move ends; read through
    /// playerIsMoving.
    /// </summary>
    public bool bPlayerIsMoving;
    /// <summary>
    /// sendArray does not clear this, so once it is set every later array also stops after its
    /// first sequence.
    /// </summary>
    public bool bdoNotRunSecondSequence;

    public RemoteMove()
    {
        // The same true value that sendArray's resets undo.
        this.bCompletedArrayMoves = true;
        this.bCompletedArrayMovesB = true;
    }

    public virtual void Awake()
    {
        var anchor = this.GetComponent(typeof(UnityEngine.Animation));
        this._animation = ((UnityEngine.Animation) (anchor));
        // A walk lasts as many frames as the distance needs, so the clip must loop rather than
        // stop after one cycle.
        this.walkAnimation.wrapMode = UnityEngine.WrapMode.Loop;
        this._animation.CrossFade((this.idleAnimation).name);
        // The halo starts switched off, with its intensity already set to 3.
        this.haloLight.intensity = 3;
        this.haloLight.enabled = false;
    }

    /// <summary>
    /// Replaces the array and rearms every step. This also happens in the middle of a move, so the
    /// next Update starts again at index 0 with a fresh snap onto the marker. It does not move the
    /// character itself.
    /// </summary>
    public virtual void sendArray(UnityScript.Lang.Array arr)
    {
        this.remoteMoveArray = arr;
        this.bPlayerIsMoving = true;
        this.bAlignedPlayerToTrackPlayer = false;
        this.bCompletedArrayMoves = false;
        this.bMovedTrackPlayer = false;
        this.bMovedPlayer = false;
        this.bRotated = false;
        this.bCompletedArrayMovesB = false;
        this.bMovedTrackPlayerB = false;
        this.bMovedPlayerB = false;
        this.bRotatedB = false;
    }

    /// <summary>
    /// One-way switch: after this call, the skip branch at the bottom of Update's loop ends moves
    /// once the first sequence's walk and rotation are done.
    /// </summary>
    public virtual void doNotRunSecondSequence()
    {
        this.bdoNotRunSecondSequence = true;
    }

    public virtual void Update()
    {
        // Always true, so comparisons such as bMovedPlayer == ii test whether the flag is set.
        bool ii = true;
        // axis and distance are reloaded by each branch that uses them and are not carried between
        // frames.
        string axis = null;
        float distance = 0;
        // Nothing happens until sendArray clears bCompletedArrayMoves. It is only set again once
        // the second sequence finishes at index 6, or the first when the second is skipped.
        if (!this.bCompletedArrayMoves)
        {
            {
                // Within one frame the indices run in order: marker move, walk step, end rotation,
                // then the second sequence's steps. Several steps can finish in the same frame,
                // such as a walk ending at i == 1 and the end rotation at i == 2.
                int i = 0;
                while (i < this.remoteMoveArray.length)
                {
                    if (((i == 0) && !this.bMovedTrackPlayer))
                    {
                        // Only x and z are copied; the character keeps its own height.
                        if (!this.bAlignedPlayerToTrackPlayer)
                        {
                            float temp_Value = this.trackPlayer.transform.position.x;
                            UnityEngine.Vector3 temp_Obj = this.transform.position;
                            temp_Obj.x = temp_Value;
                            UnityEngine.Vector3 temp_Value1 = temp_Obj;
                            this.transform.position = temp_Value1;
                            float temp_Value2 = this.trackPlayer.transform.position.z;
                            UnityEngine.Vector3 temp_Obj1 = this.transform.position;
                            temp_Obj1.z = temp_Value2;
                            UnityEngine.Vector3 temp_Value3 = temp_Obj1;
                            this.transform.position = temp_Value3;
                            this.bAlignedPlayerToTrackPlayer = true;
                        }
                        // With "Rotate at first" the turn happens before the marker moves and in
                        // the same frame. bRotated becomes true at once, so the second-sequence
                        // gate below opens in this same frame, before the first walk has started.
                        if (RuntimeServices.EqualityOperator(this.remoteMoveArray[(i + 2)], "Rotate at first"))
                        {
                            this.transform.Rotate(0, RuntimeServices.UnboxSingle(this.remoteMoveArray[(i + 3)]), 0);
                            this.bRotated = true;
                        }
                        // The axis comes from [1] and the distance from [0] for the first
                        // sequence.
                        object temp_Item = this.remoteMoveArray[(1 + i)];
                        if (!(temp_Item is string)) temp_Item = RuntimeServices.Coerce(temp_Item, typeof(string));
                        { axis = (string) temp_Item; distance = RuntimeServices.UnboxSingle(this.remoteMoveArray[i]); }
                        // Any axis value other than "v" moves the marker on x. Example: if the
                        // character was snapped to a marker at z = 10 and [0] is -3 with "v", the
                        // marker moves to z = 7.
                        if ((axis == "v"))
                        {
                            float temp_Value4 = ((this.trackPlayer.transform.position.z + distance));
                            UnityEngine.Vector3 temp_Obj2 = this.trackPlayer.transform.position;
                            temp_Obj2.z = temp_Value4;
                            UnityEngine.Vector3 temp_Value5 = temp_Obj2;
                            this.trackPlayer.transform.position = temp_Value5;
                        }
                        else
                        {
                            float temp_Value6 = ((this.trackPlayer.transform.position.x + distance));
                            UnityEngine.Vector3 temp_Obj3 = this.trackPlayer.transform.position;
                            temp_Obj3.x = temp_Value6;
                            UnityEngine.Vector3 temp_Value7 = temp_Obj3;
                            this.trackPlayer.transform.position = temp_Value7;
                        }
                        this.bMovedTrackPlayer = true;
                    }
                    else
                    {
                        // Each frame moves at most one step of 4 * deltaTime toward the marker.
                        // Example: at 50 fps a step is 0.08, so going from z = 10 to a marker at z
                        // = 7 takes 38 steps until z drops below 7. The frame after that switches
                        // to idle and sets bMovedPlayer.
                        if (((!this.bMovedPlayer && (i == 1))))
                        {
                            object temp_Item1 = this.remoteMoveArray[i];
                            if (!(temp_Item1 is string)) temp_Item1 = RuntimeServices.Coerce(temp_Item1, typeof(string));
                            { axis = (string) temp_Item1; distance = RuntimeServices.UnboxSingle(this.remoteMoveArray[0]); }
                            if ((axis == "v"))
                            {
                                // Negative distance: the character steps down while it is at or
                                // above the marker. It stops only after crossing the marker, so it
                                // can end up to one step past it.
                                if (!((distance >= 0)))
                                {
                                    if (!((this.transform.position.z < this.trackPlayer.transform.position.z)))
                                    {
                                        this._animation[(this.walkAnimation).name].speed = 1;
                                        this._animation.CrossFade((this.walkAnimation).name);
                                        float temp_Value8 = ((this.transform.position.z - (4 * UnityEngine.Time.deltaTime)));
                                        UnityEngine.Vector3 temp_Obj4 = this.transform.position;
                                        temp_Obj4.z = temp_Value8;
                                        UnityEngine.Vector3 temp_Value9 = temp_Obj4;
                                        this.transform.position = temp_Value9;
                                    }
                                    else
                                    {
                                        this._animation.CrossFade((this.idleAnimation).name);
                                        this.bMovedPlayer = true;
                                    }
                                }
                                else
                                {
                                    // Positive distance mirrors the case above: the character
                                    // steps up while it is at or below the marker.
                                    if (!((distance <= 0)))
                                    {
                                        if (!((this.transform.position.z > this.trackPlayer.transform.position.z)))
                                        {
                                            this._animation[(this.walkAnimation).name].speed = 1;
                                            this._animation.CrossFade((this.walkAnimation).name);
                                            float temp_Value10 = ((this.transform.position.z + (4 * UnityEngine.Time.deltaTime)));
                                            UnityEngine.Vector3 temp_Obj5 = this.transform.position;
                                            temp_Obj5.z = temp_Value10;
                                            UnityEngine.Vector3 temp_Value11 = temp_Obj5;
                                            this.transform.position = temp_Value11;
                                        }
                                        else
                                        {
                                            this._animation.CrossFade((this.idleAnimation).name);
                                            this.bMovedPlayer = true;
                                        }
                                    }
                                    else
                                    {
                                        // A zero distance ends the walk at once, with no step
                                        // taken.
                                        this._animation.CrossFade((this.idleAnimation).name);
                                        this.bMovedPlayer = true;
                                    }
                                }
                            }
                            else
                            {
                                // An axis other than "v" or "h" matches no walk branch, so
                                // bMovedPlayer stays false and nothing gated on it goes ahead.
                                if ((axis == "h"))
                                {
                                    if (!((distance >= 0)))
                                    {
                                        if (!((this.transform.position.x < this.trackPlayer.transform.position.x)))
                                        {
                                            this._animation[(this.walkAnimation).name].speed = 1;
                                            this._animation.CrossFade((this.walkAnimation).name);
                                            float temp_Value12 = ((this.transform.position.x - (4 * UnityEngine.Time.deltaTime)));
                                            UnityEngine.Vector3 temp_Obj6 = this.transform.position;
                                            temp_Obj6.x = temp_Value12;
                                            UnityEngine.Vector3 temp_Value13 = temp_Obj6;
                                            this.transform.position = temp_Value13;
                                        }
                                        else
                                        {
                                            this._animation.CrossFade((this.idleAnimation).name);
                                            this.bMovedPlayer = true;
                                        }
                                    }
                                    else
                                    {
                                        if (!((distance <= 0)))
                                        {
                                            if (!((this.transform.position.x > this.trackPlayer.transform.position.x)))
                                            {
                                                this._animation[(this.walkAnimation).name].speed = 1;
                                                this._animation.CrossFade((this.walkAnimation).name);
                                                float temp_Value14 = ((this.transform.position.x + (4 * UnityEngine.Time.deltaTime)));
                                                UnityEngine.Vector3 temp_Obj7 = this.transform.position;
                                                temp_Obj7.x = temp_Value14;
                                                UnityEngine.Vector3 temp_Value15 = temp_Obj7;
                                                this.transform.position = temp_Value15;
                                            }
                                            else
                                            {
                                                this._animation.CrossFade((this.idleAnimation).name);
                                                this.bMovedPlayer = true;
                                            }
                                        }
                                        else
                                        {
                                            this._animation.CrossFade((this.idleAnimation).name);
                                            this.bMovedPlayer = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The end rotation waits for the walk flag. Because i == 2 follows i
                            // == 1 in the loop, it fires in the same frame that the walk ends,
                            // using the angle in [3].
                            if (((!this.bRotated && (i == 2)) && RuntimeServices.EqualityOperator(this.remoteMoveArray[i], "Rotate at end")) && (this.bMovedPlayer == ii))
                            {
                                this.transform.Rotate(0, RuntimeServices.UnboxSingle(this.remoteMoveArray[(i + 1)]), 0);
                                this.bRotated = true;
                            }
                        }
                    }
                    // The gate checks only bRotated, so whichever way [2] chose to rotate, the
                    // first sequence must have turned before indices 4 to 6 do anything.
                    if (((this.bRotated == true) && !this.bdoNotRunSecondSequence))
                    {
                        // Moves the marker from where the first sequence left it. The character is
                        // not snapped onto it first, so the second walk starts from wherever the
                        // first walk stopped.
                        if (((i == 4) && !this.bMovedTrackPlayerB))
                        {
                            if (RuntimeServices.EqualityOperator(this.remoteMoveArray[(i + 2)], "Rotate at first"))
                            {
                                this.transform.Rotate(0, RuntimeServices.UnboxSingle(this.remoteMoveArray[(i + 3)]), 0);
                                this.bRotatedB = true;
                            }
                            // The axis comes from [5] and the distance from [4], the same layout
                            // as the first sequence shifted by four.
                            object temp_Item2 = this.remoteMoveArray[(i + 1)];
                            if (!(temp_Item2 is string)) temp_Item2 = RuntimeServices.Coerce(temp_Item2, typeof(string));
                            { axis = (string) temp_Item2; distance = RuntimeServices.UnboxSingle(this.remoteMoveArray[i]); }
                            if ((axis == "v"))
                            {
                                float temp_Value16 = ((this.trackPlayer.transform.position.z + distance));
                                UnityEngine.Vector3 temp_Obj8 = this.trackPlayer.transform.position;
                                temp_Obj8.z = temp_Value16;
                                UnityEngine.Vector3 temp_Value17 = temp_Obj8;
                                this.trackPlayer.transform.position = temp_Value17;
                            }
                            else
                            {
                                float temp_Value18 = ((this.trackPlayer.transform.position.x + distance));
                                UnityEngine.Vector3 temp_Obj9 = this.trackPlayer.transform.position;
                                temp_Obj9.x = temp_Value18;
                                UnityEngine.Vector3 temp_Value19 = temp_Obj9;
                                this.trackPlayer.transform.position = temp_Value19;
                            }
                            this.bMovedTrackPlayerB = true;
                        }
                        else
                        {
                            // The second walk uses the same stepping and overshoot rules as the
                            // first. It reads its distance directly from [4].
                            if (((!this.bMovedPlayerB && (i == 5))))
                            {
                                object temp_Item3 = this.remoteMoveArray[i];
                                if (!(temp_Item3 is string)) temp_Item3 = RuntimeServices.Coerce(temp_Item3, typeof(string));
                                { axis = (string) temp_Item3; distance = RuntimeServices.UnboxSingle(this.remoteMoveArray[4]); }
                                if ((axis == "v"))
                                {
                                    if (!((distance >= 0)))
                                    {
                                        if (!((this.transform.position.z < this.trackPlayer.transform.position.z)))
                                        {
                                            this._animation[(this.walkAnimation).name].speed = 1;
                                            this._animation.CrossFade((this.walkAnimation).name);
                                            float temp_Value20 = ((this.transform.position.z - (4 * UnityEngine.Time.deltaTime)));
                                            UnityEngine.Vector3 temp_Obj10 = this.transform.position;
                                            temp_Obj10.z = temp_Value20;
                                            UnityEngine.Vector3 temp_Value21 = temp_Obj10;
                                            this.transform.position = temp_Value21;
                                        }
                                        else
                                        {
                                            this._animation.CrossFade((this.idleAnimation).name);
                                            this.bMovedPlayerB = true;
                                        }
                                    }
                                    else
                                    {
                                        if (!((distance <= 0)))
                                        {
                                            if (!((this.transform.position.z > this.trackPlayer.transform.position.z)))
                                            {
                                                this._animation[(this.walkAnimation).name].speed = 1;
                                                this._animation.CrossFade((this.walkAnimation).name);
                                                float temp_Value22 = ((this.transform.position.z + (4 * UnityEngine.Time.deltaTime)));
                                                UnityEngine.Vector3 temp_Obj11 = this.transform.position;
                                                temp_Obj11.z = temp_Value22;
                                                UnityEngine.Vector3 temp_Value23 = temp_Obj11;
                                                this.transform.position = temp_Value23;
                                            }
                                            else
                                            {
                                                this._animation.CrossFade((this.idleAnimation).name);
                                                this.bMovedPlayerB = true;
                                            }
                                        }
                                        else
                                        {
                                            this._animation.CrossFade((this.idleAnimation).name);
                                            this.bMovedPlayerB = true;
                                        }
                                    }
                                }
                                else
                                {
                                    if ((axis == "h"))
                                    {
                                        if (!((distance >= 0)))
                                        {
                                            if (!((this.transform.position.x < this.trackPlayer.transform.position.x)))
                                            {
                                                this._animation[(this.walkAnimation).name].speed = 1;
                                                this._animation.CrossFade((this.walkAnimation).name);
                                                float temp_Value24 = ((this.transform.position.x - (4 * UnityEngine.Time.deltaTime)));
                                                UnityEngine.Vector3 temp_Obj12 = this.transform.position;
                                                temp_Obj12.x = temp_Value24;
                                                UnityEngine.Vector3 temp_Value25 = temp_Obj12;
                                                this.transform.position = temp_Value25;
                                            }
                                            else
                                            {
                                                this._animation.CrossFade((this.idleAnimation).name);
                                                this.bMovedPlayerB = true;
                                            }
                                        }
                                        else
                                        {
                                            if (!((distance <= 0)))
                                            {
                                                if (!((this.transform.position.x > this.trackPlayer.transform.position.x)))
                                                {
                                                    this._animation[(this.walkAnimation).name].speed = 1;
                                                    this._animation.CrossFade((this.walkAnimation).name);
                                                    float temp_Value26 = ((this.transform.position.x + (4 * UnityEngine.Time.deltaTime)));
                                                    UnityEngine.Vector3 temp_Obj13 = this.transform.position;
                                                    temp_Obj13.x = temp_Value26;
                                                    UnityEngine.Vector3 temp_Value27 = temp_Obj13;
                                                    this.transform.position = temp_Value27;
                                                }
                                                else
                                                {
                                                    this._animation.CrossFade((this.idleAnimation).name);
                                                    this.bMovedPlayerB = true;
                                                }
                                            }
                                            else
                                            {
                                                this._animation.CrossFade((this.idleAnimation).name);
                                                this.bMovedPlayerB = true;
                                            }
                                        }
                                    }
                                }
                                // The moving flag is cleared once the second walk has ended, or
                                // below when the second sequence is skipped.
                                if (this.bMovedPlayerB == true) this.bPlayerIsMoving = false;
                            }
                            else
                            {
                                // Index 6 both runs the second end rotation and completes the
                                // move.
                                if (((!this.bRotatedB && (i == 6))))
                                {
                                    // The angle comes from [7], and the rotation waits until the
                                    // second walk has ended.
                                    if (((RuntimeServices.EqualityOperator(this.remoteMoveArray[i], "Rotate at end") && (this.bMovedPlayerB == ii))))
                                    {
                                        this.transform.Rotate(0, RuntimeServices.UnboxSingle(this.remoteMoveArray[(i + 1)]), 0);
                                        this.bRotatedB = true;
                                    }
                                    // Completion is reached only through this block. A "Rotate at
                                    // first" value at [6] sets bRotatedB at index 4, which closes
                                    // the !bRotatedB test above, so this block does not run in
                                    // that case.
                                    if ((this.bRotatedB == true))
                                    {
                                        this.bCompletedArrayMoves = true;
                                        // The final snap of x and z onto the marker removes the
                                        // up-to-one-step overshoot left by the walk.
                                        float temp_Value28 = this.trackPlayer.transform.position.x;
                                        UnityEngine.Vector3 temp_Obj14 = this.transform.position;
                                        temp_Obj14.x = temp_Value28;
                                        UnityEngine.Vector3 temp_Value29 = temp_Obj14;
                                        this.transform.position = temp_Value29;
                                        float temp_Value30 = this.trackPlayer.transform.position.z;
                                        UnityEngine.Vector3 temp_Obj15 = this.transform.position;
                                        temp_Obj15.z = temp_Value30;
                                        UnityEngine.Vector3 temp_Value31 = temp_Obj15;
                                        this.transform.position = temp_Value31;
                                    }
                                }
                            }
                        }
                    }
                    // With the second sequence skipped, the first one's walk and rotation complete
                    // the move.
                    else if ((this.bRotated == true) && (this.bMovedPlayer == ii))
                    {
                        // The skip path has no final snap, so the character stays where its last
                        // walk step left it, possibly just past the marker.
                        this.bCompletedArrayMoves = true;
                        this.bPlayerIsMoving = false;
                    }
                    // The loop still visits the remaining indices in this frame after completion;
                    // the next frame's outer check then skips the whole loop.
                    i++;
                }
            }
        }
    }

    /// <summary>
    /// This stays true from sendArray until the second sequence's walk reaches its marker, or the
    /// first sequence ends when the second is skipped.
    /// </summary>
    public virtual bool playerIsMoving()
    {
        return this.bPlayerIsMoving;
    }

    public virtual void Main()
    {
    }
}
