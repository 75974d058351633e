using fgl.SimpleJSON;
using UnityEngine;

public static class Lang
{
	private static JSONNode _texts;

	/// <summary>
	/// The English text of a key from Resources/Lang/English; the key itself when it has none.
	/// </summary>
	public static string Get(string key)
	{
		if (_texts == null)
		{
			_texts = JSON.Parse(Resources.Load<TextAsset>("Lang/English").text);
		}
		return _texts[key] ?? key;
	}
}
