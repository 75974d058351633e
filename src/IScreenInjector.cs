/*
 * Single Inject method that receives a screen Transform.
 */
using UnityEngine;

internal interface IScreenInjector
{
	void Inject(Transform screen);
}
