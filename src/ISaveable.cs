/*
 * State round-trips through SimpleJSON: Load reads a JSONNode and Save returns a JSONClass.
 */
using UnityEngine;
using fgl.SimpleJSON;

public interface ISaveable {
	void Load(JSONNode node);
	JSONClass Save();
}
