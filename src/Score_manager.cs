using UnityEngine;

/// <summary>
/// How many times each of the five daily rewards was won.
/// </summary>
public class Score_manager : MonoBehaviour {
	public static int[] rewards = new int[5];
}
