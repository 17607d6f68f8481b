/*
 * Each physics step, moves the object along x toward dist at speed units per second, keeping y and
 * z.
 */
using UnityEngine;

public class move : MonoBehaviour {
	public float dist;
	public float speed;
	
	void FixedUpdate () {
		Vector3 temp = gameObject.transform.position;
		gameObject.transform.position = Vector3.MoveTowards(temp, new Vector3(dist, temp.y, temp.z), Time.deltaTime * speed);
	}
}
