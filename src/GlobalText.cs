using UnityEngine;

/// <summary>
/// A label: holds the text it was given.
/// </summary>
public class GlobalText : MonoBehaviour {
	public string text = string.Empty;

	public void Set (string value) {
		text = value;
	}

	public string Get () {
		return text;
	}
}
