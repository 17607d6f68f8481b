/*
 * Checks the skin shop and the skin lists kept by Skin_manager, which are written as
 * pipe-separated skin numbers. Open reports whether a pack's third child is active, which these
 * tests treat as the pack being owned. Part reads the sprite shown on a computer part. Restart
 * followed by Start shows which purchases and choices persist.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SkinTests : Play
{
	static bool Open(int pack)
	{
		return GameObject.Find("pack_" + pack).transform.GetChild(2).gameObject.activeSelf;
	}

	static Sprite Part(int type)
	{
		return Get<SpriteRenderer>("part_" + type).sprite;
	}

	[Fact]
	public void The_shop_sells_a_pack_and_its_skin_dresses_the_computer()
	{
		Start();
		Ordi.carac.money = 1500;
		Host.Touch("skin");
		// Pack 6 is among the defaults 0 to 6 and starts owned, while pack 7 does not.
		Assert.True(Open(6));
		Assert.False(Open(7));
		Assert.Equal("1 K", Text("price"));
		// Pack 8 must stay locked after a touch. The 1500 money covers pack 7, priced at 1 K,
		// which leaves 500.
		Host.Touch("pack_8");
		Assert.False(Open(8));
		Host.Touch("pack_7");
		Assert.True(Open(7));
		Assert.Equal(500, Ordi.carac.money);
		// A second touch on a pack that is already owned dresses part 0 with its skin instead of
		// buying it again.
		Host.Touch("pack_7");
		Assert.Equal("skin_7", Part(0).name);
		Assert.Equal(7, Skin_manager.chosen_skins_list[0]);

		Restart();
		Start();
		Assert.Equal("0|1|2|3|4|5|6|7", Skin_manager.to_string());
		Assert.Equal("7|1|2|3|4|5|6", Skin_manager.chosen_to_string());
	}

	[Fact]
	public void Skin_lists_read_back_default_when_empty_and_random_adds_only_locked_skins()
	{
		Skin_manager.string_to_int("0|1|7");
		Assert.Equal("0|1|7", Skin_manager.to_string());
		Skin_manager.string_to_int(string.Empty);
		Assert.Equal("0|1|2|3|4|5|6", Skin_manager.to_string());
		Skin_manager.add_skin(9);
		List<int> locked = Skin_manager.not_in_main();
		// Eight owned skins plus 34 locked ones make the 42 counted at the end.
		Assert.Equal(34, locked.Count);
		Assert.DoesNotContain(9, locked);
		Assert.Equal(7, locked[0]);

		for (int i = 7; i < Skin_manager.skin_number; i++)
			if (i != 9)
				Skin_manager.add_skin(i);
		// Every skin below skin_number is owned by now, so add_random must not grow the list past
		// 42.
		Skin_manager.add_random();
		Assert.Equal(42, Skin_manager.skins_list.Count);
	}

	[Fact]
	public void A_tap_on_the_list_reaches_the_pack_under_it_and_a_drag_past_the_limit_bounces_back()
	{
		Start();
		Host.Touch("skin");
		Assert.Equal("default_0", Part(0).name);
		Host.Touch("skin_list");
		Assert.Equal("skin_0", Part(0).name);

		Transform list = GameObject.Find("skin_list").transform;
		// A drag of 3 keeps the list near y 3. A drag of -8 goes past the limit, and after 3 s the
		// list settles back near -0.5.
		Host.Drag("skin_list", 0f, 3f);
		Assert.InRange(list.localPosition.y, 2f, 4f);
		Host.Drag("skin_list", 0f, -8f);
		Engine.Run(3f);
		Assert.InRange(list.localPosition.y, -0.6f, -0.4f);
		Assert.Equal("skin_0", Part(0).name);
	}
}
