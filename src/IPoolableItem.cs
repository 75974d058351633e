/*
 * Pooled item hooks: Init takes a string parameter, with a matching Deinit.
 */
using UnityEngine;

public interface IPoolableItem {

	void Init(string param);

	void Deinit();
}
