/*
 * Lays out the children in a grid of x columns by y rows, row by row, by setting GlobalPlacement x
 * and y in the -1..1 range. Children past x times y are left unchanged, and a zero count does
 * nothing.
 */
using UnityEngine;

public class gridage : MonoBehaviour 
{
	public int x = 1;
	public int y = 1;

	public int x_spacement = 1;
	public int y_spacement = 1;

	public bool in_x;
	public bool in_y;

	public bool is_continue;

	void Start()
	{
		int nb = gameObject.transform.childCount;
		if(x == 0 || y == 0)
		{
			return;
		}
		if(is_continue)
		{
			for(int j=1;j<=y;j++)
			{
				for(int i=1;i<=x;i++)
				{
					if((j-1)*x + i-1 < nb)
					{
						if(in_x)
						{
							// With is_continue, the step uses the spacement count, so cells can
							// run past the edge; for example, x_spacement 3 puts column 2 at -1 +
							// 4/4 = 0.
							gameObject.transform.GetChild((j-1)*x + i-1).GetComponent<GlobalPlacement>().x = (-1 + 2f*i/(1 + x_spacement));
						}
						if(in_y)
						{
							gameObject.transform.GetChild((j-1)*x + i-1).GetComponent<GlobalPlacement>().y = (1 - 2f*j/(1 + y_spacement));
						}
					}
				}
			}	
		}
		else
		{
			for(int j=1;j<=y;j++)
			{
				for(int i=1;i<=x;i++)
				{
					if((j-1)*x + i-1 < nb)
					{
						if(in_x)
						{
							// Otherwise the x columns share the width evenly; for example, x of 3
							// gives -0.5, 0 and 0.5.
							gameObject.transform.GetChild((j-1)*x + i-1).GetComponent<GlobalPlacement>().x = (-1 + 2f*i/(1 + x));
						}
						if(in_y)
						{
							gameObject.transform.GetChild((j-1)*x + i-1).GetComponent<GlobalPlacement>().y = (1 - 2f*j/(1 + y));
						}
					}
				}
			}
		}
	}
}
