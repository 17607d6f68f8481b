/*
 * Returns a few numbered labels, and one question from over_quest_text, in French only when
 * GlobalAction.lang is exactly "francais".
 */
using UnityEngine;

/// <summary>
/// Labels in French when GlobalAction.lang is "francais", else in English.
/// </summary>
public class Lang_text : MonoBehaviour {

	public static string Get (int num) {
		bool fr = GlobalAction.lang == "francais";
		switch (num) {
		case 2:
			return fr ? "Jour" : "Day";
		case 25:
			return fr ? "Nom de l'ordinateur" : "Name of the computer";
		case 30:
			return fr ? "Notez le jeu" : "Rate the game";
		case 37:
			return fr ? "Merci pour votre achat" : "Thanks for your purchase";
		}
		// Any other number gives an empty string, in either language.
		return string.Empty;
	}

	public static string over_quest_text () {
		if (GlobalAction.lang == "francais") {
			return "Lancer l'overclock ?";
		}
		return "Start the overclock?";
	}
}
