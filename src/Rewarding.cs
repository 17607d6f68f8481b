/*
 * Animates one gift slot and pays its reward. explode waits until Appear reports ready, scales
 * child 0 through each changes factor, shrinks it to nothing and hides it, then grows child 1 from
 * zero to its own size. Finally it writes the reward text on child 2, applies main_reward and
 * counts the reward in Score_manager.rewards. Unlocked jumps straight to the opened look.
 */
using UnityEngine;
using System.Collections;

public class Rewarding : MonoBehaviour 
{
	public float []changes;
	/// <summary>
	/// This is read at the same index as changes, so it must be at least as long.
	/// </summary>
	public float []speeds;

	public int reward;

	public void Reward(int value)
	{
		StartCoroutine("explode", value);
	}

	IEnumerator explode(int value)
	{
		while(!GetComponent<Appear>().ready)
		{
			yield return new WaitForEndOfFrame();
		}

		GameObject child = transform.GetChild(0).gameObject;
		print(child);
		Vector3 init_scale = child.transform.localScale;
		for(int i=0;i<changes.Length;i++)
		{
			Vector3 scale = init_scale * changes[i];
			// Lerp by deltaTime times speed only approaches the target, so each stage ends once it
			// is within 0.1.
			while(Vector3.Distance(child.transform.localScale, scale) >= 0.1f)
			{
				child.transform.localScale = Vector3.Lerp(child.transform.localScale, scale, Time.deltaTime * speeds[i]);
				yield return new WaitForEndOfFrame();
			}
		}
		while(Vector3.Distance(child.transform.localScale, Vector3.zero) >= 0.1f)
		{
			child.transform.localScale = Vector3.Lerp(child.transform.localScale, Vector3.zero, Time.deltaTime * 20f);
			yield return new WaitForEndOfFrame();
		}
		child.SetActive(false);
		// The size is restored so the hidden child has its normal scale if shown again.
		child.transform.localScale = init_scale;

		child = transform.GetChild(1).gameObject;
		init_scale = child.transform.localScale;
		// The child starts at zero scale so it visibly grows in.
		child.transform.localScale = Vector3.zero;
		child.SetActive(true);
		while(Vector3.Distance(child.transform.localScale, init_scale) >= 0.1f)
		{
			child.transform.localScale = Vector3.Lerp(child.transform.localScale, init_scale, Time.deltaTime * 10f);
			yield return new WaitForEndOfFrame();
		}

		transform.GetChild(2).GetComponent<GlobalText>().Set(Reward_conditions.disp_reward(value));
		Reward_conditions.main_reward(value);
		Score_manager.rewards[value]++;
		yield return null;
	}
	
	public void Unlocked()
	{
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(true);
	}
}
