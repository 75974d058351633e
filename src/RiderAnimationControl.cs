/*
 * A component that only records which RiderType a rider object uses.
 */
using UnityEngine;

public class RiderAnimationControl : MonoBehaviour
{
	public RiderType Type;
}
