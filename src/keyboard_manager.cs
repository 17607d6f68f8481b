/*
 * An on-screen keyboard for a five-letter computer name. Start labels the first 26 keys A to Z and
 * keys 26 and 27 as delete and OK, naming each key after its label. keyed writes each letter into
 * both a spaced dash display and real_code. OK only accepts a full name, which it stores before
 * continuing.
 */
using UnityEngine;

public class keyboard_manager : MonoBehaviour 
{
	string mystring = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
	string valid = "OK";
	string delete = "<<";
	
	int size = 0;
	
	public GlobalText text;
	public GlobalText code;

	public computer_name_manager manager;

	string my_text_code = string.Empty;
	string real_code = ".....";
	int max_size = 5;
	
	public void Start()
	{
		mystring = mystring.ToUpper();
		string val = string.Empty;
		my_text_code = "- - - - -";
		code.Set(my_text_code);
		text.Set(Lang_text.Get(25));
		for(int i=0;i<mystring.Length;i++)
		{
			val = mystring[i].ToString();
			transform.GetChild(i).GetChild(1).GetComponent<GlobalText>().Set(val);
			transform.GetChild(i).name = val;
		}
		
		val = delete;
		transform.GetChild(26).GetChild(1).GetComponent<GlobalText>().Set(val);
		transform.GetChild(26).name = val;
		
		val = valid;
		transform.GetChild(27).GetChild(1).GetComponent<GlobalText>().Set(val);
		transform.GetChild(27).name = val;
	}

	public void keyed(string key)
	{
		// OK with fewer than five letters does nothing.
		if(key == valid && size == max_size)
		{
			computer_name_manager.computer_name = real_code;
			manager.Continue();
		}
		else if(key == delete && size > 0)
		{
			size --;
			// The display has a character at every second position, so slot size sits at index
			// 2*size; for example, size 2 replaces index 4.
			my_text_code = my_text_code.Remove(2 * size, 1);
			my_text_code = my_text_code.Insert(2 * size, "-");

			real_code = real_code.Remove(size, 1);
			real_code = real_code.Insert(size, ".");

			code.Set(my_text_code);
		}
		else if(key != valid && key != delete && size < max_size)
		{
			my_text_code = my_text_code.Remove(2 * size, 1);
			my_text_code = my_text_code.Insert(2 * size, key);

			real_code = real_code.Remove(size, 1);
			real_code = real_code.Insert(size, key);

			code.Set(my_text_code);
			size ++;
		}
	}
}
