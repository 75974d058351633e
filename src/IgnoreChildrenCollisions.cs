/*
 * Stops every pair of active direct children from colliding in 2D physics, using the first
 * Collider2D on each child; children added or activated later are not covered.
 */
using UnityEngine;

public class IgnoreChildrenCollisions : MonoBehaviour
{
    /// <summary>
    /// Set after the pass, so calling Start again does nothing.
    /// </summary>
    private bool completed = false;

    void Start()
    {
        if (!completed)
        {
            // Collider comparison.
            Collider2D sourceCollider, targetCollider;
            // For each child compare each collider and ignore both on collision.
            foreach(Transform child in transform)
            {
                // activeSelf checks only the child's own flag, not its parents'.
                if(child.gameObject.activeSelf)
                {
                    sourceCollider = child.GetComponent<Collider2D>();
                    if(sourceCollider != null)
                    {
                        foreach(Transform childNext in transform)
                        {
                            if(childNext.gameObject.activeSelf)
                            {
                                targetCollider = childNext.GetComponent<Collider2D>();
                                // Skips pairing a collider with itself; each pair is still visited
                                // in both orders.
                                if(targetCollider != null && sourceCollider != targetCollider)
                                {
                                    Physics2D.IgnoreCollision(sourceCollider,targetCollider);
                                }
                            }
                        }
                    }
                }
            }
            completed = true;
        }
    }    
}
