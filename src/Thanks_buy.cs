/*
 * Sets its text to Lang_text entry 37 when another object calls Started.
 */
using UnityEngine;

public class Thanks_buy : MonoBehaviour {
	public GlobalText text;

	void Started () {
		text.Set (Lang_text.Get (37));
	}
}
