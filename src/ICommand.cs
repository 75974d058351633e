/*
 * Command contract with a single parameterless Execute method.
 */
using UnityEngine;

public interface ICommand  {
	void Execute();
}
