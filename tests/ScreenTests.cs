/*
 * Checks screen navigation and where scene objects land relative to a view of half-width l and
 * half-height h, with l equal to 0.5625 h (a 9:16 aspect). Navigation buttons set
 * GlobalAction.screen_index and window_number. Near compares positions within a distance of
 * 0.0001. Grid builds a fresh gridage with GlobalPlacement children and runs one frame, so the
 * cells are laid out before the test reads them.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Play
{
	/// <summary>
	/// Half-width and half-height of the view in world units: h is 5 and l is 2.8125.
	/// </summary>
	const float l = 5f * 0.5625f, h = 5f;

	static Vector3 At(string name)
	{
		return Host.Find(name).transform.position;
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.0001f, expected + " != " + actual);
	}

	[Fact]
	public void Touches_change_screens_and_the_layout_follows_the_camera()
	{
		string[] buttons = { "black_main", "network_main", "recherche_main", "craft_main" };
		int[] index = { 2, 1, -2, -1 };
		for (int i = 0; i < 4; i++)
		{
			Host.Touch(buttons[i]);
			Assert.Equal(index[i], GlobalAction.screen_index);
			// The buttons sit in four equal columns along the bottom edge. For i = 1 the expected
			// x is -l + 2l × 0.375 = -0.25 l, at y = -0.9 h and z = -1.
			Near(new Vector3(-l + 2 * l * (0.125f + 0.25f * i), -0.9f * h, -1f), At(buttons[i]));
		}
		Host.Touch("menu");
		Assert.Equal(1, GlobalAction.screen_index);
		Host.Touch("terminal_3");
		Assert.Equal(3, GlobalAction.window_number);

		Near(new Vector3(-0.5f * l, h / 3f, 0f), At("cell_0"));
		Near(new Vector3(0.5f * l, -h / 3f, 0f), At("cell_5"));
		// border_0 marks the left edge. border_3 marks the top edge at y = h and is stretched to
		// the full view width of 2 l.
		Near(new Vector3(-l, 0f, 0f), At("border_0"));
		Near(new Vector3(0f, h, 0f), At("border_3"));
		Near(new Vector3(2 * l, 1f, 1f), Host.Find("border_3").transform.localScale);

		Host.Touch("instancer");
		// The instanced panel is placed 2.05 l to the right, a full view width of 2 l plus a small
		// margin, and is checked to four decimals.
		Assert.Equal(2.05f * l, At("screen_panel(Clone)").x, 4);
		Engine.Run(3f);
		Assert.Equal(2f, At("mover").x);
		Host.Send("toggle", "set_text");
		Assert.Equal("ok", Get<UnityEngine.UI.Text>("toggle_text").text);
		Host.Send("toggle", "set_text");
		Assert.Equal("non ok", Get<UnityEngine.UI.Text>("toggle_text").text);
	}

	static gridage Grid(int children, int x, int y, int x_spacement, bool is_continue)
	{
		GameObject grid = new GameObject("test_grid");
		for (int i = 0; i < children; i++)
		{
			GameObject cell = new GameObject("test_cell_" + i);
			cell.transform.parent = grid.transform;
			cell.AddComponent<GlobalPlacement>();
		}
		gridage g = grid.AddComponent<gridage>();
		g.x = x;
		g.y = y;
		g.x_spacement = x_spacement;
		g.in_x = true;
		g.in_y = true;
		g.is_continue = is_continue;
		// One frame lets gridage place its children before the caller reads their GlobalPlacement
		// values.
		Engine.Frame();
		return g;
	}

	[Fact]
	public void Continuous_grids_space_by_their_spacing_and_extra_cells_are_skipped()
	{
		// Two cells in a continuous 2 by 1 grid with a spacing of 3: the first cell is at x -0.5
		// and the second at the origin.
		Grid(2, 2, 1, 3, true);
		Assert.Equal(-0.5f, Get<GlobalPlacement>("test_cell_0").x);
		Assert.Equal(0f, Get<GlobalPlacement>("test_cell_1").x);
		Assert.Equal(0f, Get<GlobalPlacement>("test_cell_1").y);

		Engine.Clear();
		// Four cells in a 3 by 2 grid that is not continuous: the fourth cell is expected at x
		// -0.5 and y 1 - 4/3, about -0.333, compared to five decimals.
		Grid(4, 3, 2, 1, false);
		Assert.Equal(-0.5f, Get<GlobalPlacement>("test_cell_3").x);
		Assert.Equal(1f - 4f / 3f, Get<GlobalPlacement>("test_cell_3").y, 5);
	}
}
