/*
 * Drag scrolling for a list with a BoxCollider2D. Touch down records the start, and a held touch
 * eases the list after the finger along the enabled axes. Touch up either forwards a short tap to
 * the object beneath or throws the list with a velocity taken from recent samples. Whenever the
 * local position passes the min/max bounds, scaled by screen size, get_back pulls it inside and
 * blocks dragging and throwing until it is done.
 */
using UnityEngine;
using System.Collections;

public class Slider_list : MonoBehaviour 
{
	float time;

	Vector2 init_pos;
	Vector3 init_slider_pos;

	public bool move_horiz;
	public bool move_vert;

	public float dist_coeff = 1f;

	public float velocity_factor = 1f;

	public float velocity_speed = 1f;

	public float back_speed = 1f;

	Vector2 init_col_size;

	BoxCollider2D col;

	bool down = false;

	void Start()
	{
		transform.localPosition = new Vector3(0, 0, transform.localPosition.z);
		col = gameObject.GetComponent<BoxCollider2D>();
		init_col_size = col.size;
	}

	public void Go_to_pos(int pos, float coeff)
	{
		StopCoroutine("velo");
		StopCoroutine("get_back");
		// Jumps to pos times coeff screen heights on y and cancels any throw or return in
		// progress.
		transform.position = new Vector3(transform.position.x, pos * coeff * GlobalScreen.dim.y, transform.position.z);
	}

	Vector2 previous_point;
	Vector2 p_previous_point;
	Vector2 velocity;

	public float max_x;
	public float min_x;
	public float max_y;
	public float min_y;

	void OnTouchDown(Vector3 point)
	{
		StopCoroutine("velo");
		time = 0;
		velo_timer = 0;
		init_pos = point;
		init_slider_pos = transform.position;
		previous_point = point;
		p_previous_point = previous_point;
		// Restores the collider in case a tap left it shrunk.
		col.size = init_col_size;
		down = true;
	}



	void OnTouchStay(Vector3 point)
	{
		if(out_of_range() || backing)
		{
			return;
		}
		if(down)
		{
			velo_timer += Time.deltaTime;
		
			// A sample is taken every 0.1 s, and the last two samples are kept for the release
			// velocity.
			if(velo_timer > 0.1f)
			{
				p_previous_point = previous_point;
				previous_point = point;
				velo_timer = 0;
			}
			time += Time.deltaTime;

			if(move_horiz)
			{
				// The target is the start position plus the finger offset times dist_coeff, and
				// the list eases toward it at speed.
				transform.position = Vector3.Lerp(transform.position, init_slider_pos + new Vector3(point.x - init_pos.x, 0f, 0f) * dist_coeff, speed * Time.deltaTime);
			}
			if(move_vert)
			{
				transform.position = Vector3.Lerp(transform.position, init_slider_pos + new Vector3(0f, point.y - init_pos.y, 0f) * dist_coeff, speed * Time.deltaTime);
			}
		}
	}

	void OnTouchUp(Vector3 point)
	{
		if(down)
		{
			// A release within 0.2 s and 0.5 units of the start counts as a tap.
			if(time < 0.2f && Vector2.Distance(new Vector2(point.x, point.y), init_pos) < 0.5f)
			{
				// The list's own collider is shrunk to zero so OverlapPoint finds the item beneath
				// it, not the list.
				col.size = Vector2.zero;
				Vector2 havePoint = new Vector2(point.x, point.y);
				Collider2D actionObject = Physics2D.OverlapPoint(havePoint);
				if (actionObject != null)
				{
					actionObject.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
				}
				col.size = init_col_size;
			}
			else
			{
				col.size = init_col_size;
				// Keeps whichever stored sample lies farther from the release point, giving the
				// longer throw vector.
				if(Vector2.Distance(previous_point,point) < Vector2.Distance(p_previous_point,point))
				{
					previous_point = p_previous_point;
				}

				velocity = (Vector2)point - previous_point;

				// The throw is measured from where the list is at release, not where the drag
				// began.
				init_slider_pos = transform.position;

				StartCoroutine("velo");
			}
			down = false;
		}
	}
	public float speed;

	IEnumerator velo()
	{
		// Runs until the list is within 0.1 of the start plus velocity times velocity_factor.
		while(Vector3.Distance(transform.position, init_slider_pos + new Vector3(velocity.x, velocity.y, 0f) * velocity_factor) >= 0.1f)
		{
			if(out_of_range() || backing)
			{
				StopCoroutine("velo");
				yield return null;
			}
			if(!down)
			{
				if(move_horiz)
				{
					transform.position = Vector3.Lerp(transform.position, init_slider_pos + new Vector3(velocity.x * velocity_factor, 0f, 0f), velocity_speed * Time.deltaTime);
				}
				if(move_vert)
				{
					transform.position = Vector3.Lerp(transform.position, init_slider_pos + new Vector3(0f, velocity.y * velocity_factor, 0f), velocity_speed * Time.deltaTime);
				}
			}
			yield return null;
		}
	}

	bool out_of_range()
	{
		Vector2 pos = transform.localPosition;
		bool ret = false;
		if(pos.x < -min_x * GlobalScreen.dim.x)
		{
			// The return target lies a tenth of a screen inside the crossed bound; for example,
			// min_x 1 with a screen width of 10 sends x back to -9.
			previous_back = new Vector2(-min_x * GlobalScreen.dim.x + GlobalScreen.dim.x * 0.1f, pos.y);
			ret = true;
		}
		if(pos.x > max_x * GlobalScreen.dim.x)
		{
			previous_back = new Vector2(max_x * GlobalScreen.dim.x - GlobalScreen.dim.x * 0.1f, pos.y);
			ret = true;
		}
		if(pos.y < -min_y * GlobalScreen.dim.y)
		{
			previous_back = new Vector2(pos.x, -min_y * GlobalScreen.dim.y + GlobalScreen.dim.y * 0.1f);
			ret = true;
		}
		if(pos.y > max_y * GlobalScreen.dim.y)
		{
			previous_back = new Vector2(pos.x, max_y * GlobalScreen.dim.y - GlobalScreen.dim.y * 0.1f);
			ret = true;
		}
		// get_back is started only once, since backing stays true until it finishes.
		if(ret)
		{
			if(!backing)
			{
				StartCoroutine("get_back");
			}
		}
		return ret;
	}

	Vector2 previous_back;

	bool backing = false;

	IEnumerator get_back()
	{
		backing = true;
		// After arrival, down is cleared so a drag can't resume from a stale start point.
		while(Vector2.Distance(new Vector2(transform.localPosition.x, transform.localPosition.y) , previous_back) >= 0.01f)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(previous_back.x, previous_back.y, transform.localPosition.z), back_speed * Time.deltaTime);
			yield return null;
		}
		backing = false;
		down = false;
		yield return null;
	}

	float velo_timer = 0;
}
