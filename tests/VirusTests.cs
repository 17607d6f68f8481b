/*
 * Checks the virus defence. Pcs spawned under a network send files that lower Virus_protection,
 * viruses that fly while wifi is on can be touched to raise it, and the meter refills over time
 * according to Overclock.multi. Defend_on starts a game, turns wifi on and, for a network number
 * of zero or more, selects that network. Virus waits for the first flying virus. Pausing must
 * freeze movement, spawning and refilling.
 */
using UnityEngine;
using Xunit;

public class VirusTests : Play
{
	/// <summary>Runs frames until a virus flies, for at most twenty seconds.</summary>
	static GameObject Virus()
	{
		for (int i = 0; i < 1000 && GameObject.Find("virus(Clone)") == null; i++)
			Engine.Frame();
		return Host.Find("virus(Clone)");
	}

	static void Defend_on(int network)
	{
		Start();
		Host.Touch("wifi");
		if (network >= 0)
			Host.Send("network", "set_system", network.ToString());
	}

	[Fact]
	public void Attacks_lower_the_protection_and_a_touched_virus_raises_it()
	{
		Defend_on(0);
		Transform pcs = GameObject.Find("pcs").transform;
		// Pcs spawn over time, so frames run until the first one exists.
		while (pcs.childCount == 0)
			Engine.Frame();
		pcs.GetChild(0).SendMessage("File");
		Assert.NotNull(GameObject.Find("file(Clone)"));
		Engine.Run(10f);
		Assert.Null(GameObject.Find("file(Clone)"));
		float before = Virus_protection.carac.get();
		Assert.True(before < 100f);
		Assert.Equal(before.ToString("0.0") + "%", Text("protection_text"));
		// The boost text follows the meter: x3 here after a file attack, and x1 once the meter is
		// at -9.9.
		Assert.Equal("Boost x3", Text("boost_text"));

		GameObject virus = Virus();
		before = Virus_protection.carac.get();
		virus.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
		Assert.True(Virus_protection.carac.get() > before);
		Assert.True(Virus_protection.carac.clicked);
	}

	[Fact]
	public void No_pc_without_a_network_and_no_virus_while_wifi_is_off()
	{
		Defend_on(-1);
		Engine.Run(5f);
		Assert.Equal(0, GameObject.Find("pcs").transform.childCount);

		Host.Touch("wifi");
		Host.Send("network", "set_system", "1");
		bool spawned = false;
		// Sixty steps of 0.1 s give six seconds with wifi off: pcs must spawn on network 1, but no
		// virus may appear and the meter stays at 100.
		for (int i = 0; i < 60; i++)
		{
			Engine.Run(0.1f);
			Assert.Null(GameObject.Find("virus(Clone)"));
			spawned |= GameObject.Find("pcs").transform.childCount > 0;
		}
		Assert.True(spawned);
		Assert.Equal(100f, Virus_protection.carac.get());
	}

	[Fact]
	public void Nothing_moves_spawns_or_refills_while_paused()
	{
		Defend_on(2);
		GameObject virus = Virus();
		Virus_protection.carac.Set(50f);
		GlobalAction.paused = true;
		Vector3 where = virus.transform.position;
		int pcs = GameObject.Find("pcs").transform.childCount;
		Engine.Run(3f);
		Assert.Equal(where, virus.transform.position);
		Assert.Equal(50f, Virus_protection.carac.get());
		// Pcs may be removed while paused, but none may be added.
		Assert.True(GameObject.Find("pcs").transform.childCount <= pcs);
	}

	[Fact]
	public void Meter_is_held_above_minus_ten_capped_at_100_and_refills_by_the_boost()
	{
		Defend_on(-1);
		Virus_protection.carac.Set(-8f);
		// An attack from -8 stops at -9.9, just above the floor of -10.
		Virus_protection.carac.Attack();
		Assert.Equal(-9.9f, Virus_protection.carac.get());
		Engine.Frame();
		Assert.Equal("Boost x1", Text("boost_text"));
		Virus_protection.carac.Set(98f);
		// A defence from 98 is capped at 100.
		Virus_protection.carac.Defend();
		Assert.Equal(100f, Virus_protection.carac.get());

		Virus_protection.carac.Set(50f);
		Overclock.multi = 10;
		// From 50, one second with Overclock.multi at 10 must refill about 2 points, checked
		// between 51.9 and 52.1.
		Engine.Run(1f);
		Assert.InRange(Virus_protection.carac.get(), 51.9f, 52.1f);
	}
}
