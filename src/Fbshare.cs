/*
 * Holds static sharing strings, opens a fixed web page for sharing, and escapes spaces for use in
 * URLs.
 */
using UnityEngine;
using System;

public class Fbshare : MonoBehaviour {
	public static string AppID = "YOUR_FACEBOOK_APP_ID";
	public static string Link = "https://play.google.com/store/apps/details?id=com.Cyvonia.CybExp";
	public static string Picture = "https://lh3.googleusercontent.com/5YZQgRpP5FgLsPpfPLKDxMg14FXKgBnM6u7iDRZ9q8r85BWe0thgc0UfdILi7Zyv3xyH=h900";
	public static string Name = "Cyber Expansion";
	/// <summary>
	/// Static initialisers run once, so this holds the money value at class initialisation, not at
	/// share time.
	/// </summary>
	public static string Caption = "Mon score à Cyber Expansion est de "+Display.Pars(Ordi.carac.money, Display.coffre_size, 2);
	public static string Description = "Amusez vous sur ce jeu gratuit. Dépasser les limites, défier vos amis";
	
	
	public static void FacebookShare()
	{
		Application.OpenURL ("https://www.facebook.com/CyberExpansion");
	}
	
	public static string SpaceHere(string val){
		// Only spaces are escaped, so "a b" becomes "a%20b".
		return val.Replace(" ", "%20");
	}
}
