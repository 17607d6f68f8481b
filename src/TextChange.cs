/*
 * Each set_text call flips the first child's Text between "ok" and "non ok", beginning with "ok".
 */
using UnityEngine;
using UnityEngine.UI;

public class TextChange : MonoBehaviour {
	
	bool result;
	
	public void set_text() {
		if (!result){
			gameObject.transform.GetChild(0).GetComponent<Text>().text = "ok";
			result = true;
		}else{
			gameObject.transform.GetChild(0).GetComponent<Text>().text = "non ok";
			result = false;
		}
	}
}
