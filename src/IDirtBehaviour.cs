/*
 * Implementers receive their data as a LocationRecord through SetData.
 */
using UnityEngine;

public interface IDirtBehaviour {
	void SetData(LocationRecord locationEntity);
}
