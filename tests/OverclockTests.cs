/*
 * Checks the x10 and x100 overclock boosts. Each asks for confirmation, takes 10 or 100 Ip and
 * sets Overclock.multi. The x10 countdown continues after a restart, and it is frozen while an
 * x100 boost runs. When the x100 boost ends, the game falls back to x10 and resets the x100 label.
 * The question is not shown below 10 Ip or while time is left, and "no" changes nothing.
 */
using UnityEngine;
using Xunit;

public class OverclockTests : Play
{
	[Fact]
	public void A_confirmed_boost_takes_10_Ip_counts_down_and_resumes_after_a_restart()
	{
		Start();
		// 25 Ip minus 10 for the boost leaves 15; the label then reads time left over 300, and the
		// time left falls after a second.
		Ordi.carac.ip = 25;
		Host.Touch("Overlock");
		Assert.Equal("Start the overclock?", Text("question"));
		Host.Touch("yes");
		Assert.Null(GameObject.Find("certif"));
		Assert.Equal(15, Ordi.carac.ip);
		Assert.Equal(10, Overclock.multi);
		string label = Text("overlock_text");
		Assert.EndsWith("/300", label);
		Engine.Run(1f);
		Assert.True(float.Parse(Text("overlock_text").Split('/')[0]) < float.Parse(label.Split('/')[0]));

		float left = Overclock.timer;
		// After the restart the timer is back within 2 seconds of the value before quitting.
		Restart();
		Start();
		Assert.Equal(10, Overclock.multi);
		Assert.InRange(Overclock.timer, left - 2f, left);
	}

	[Fact]
	public void No_question_without_10_Ip_or_with_time_left_and_no_takes_nothing()
	{
		Start();
		// 9 Ip is below the 10 needed, so the question does not open; with 50 Ip it still does not
		// open while 0.05 s is left.
		Ordi.carac.ip = 9;
		Host.Touch("Overlock");
		Assert.Null(GameObject.Find("certif"));
		Ordi.carac.ip = 50;
		Overclock.timer = 0.05f;
		Host.Touch("Overlock");
		Assert.Null(GameObject.Find("certif"));

		Overclock.timer = 0f;
		Host.Touch("Overlock");
		Host.Touch("no");
		Assert.Null(GameObject.Find("certif"));
		Assert.Equal(50, Ordi.carac.ip);
		Assert.Equal(0f, Overclock.timer);
		Assert.Equal(1, Overclock.multi);
	}

	[Fact]
	public void The_x100_boost_freezes_the_x10_one_and_falls_back_to_it()
	{
		Start();
		// 110 Ip pays 10 for the x10 boost and then 100 for the x100 one, leaving 0.
		Ordi.carac.ip = 110;
		Host.Touch("Overlock");
		Host.Touch("yes");
		Host.Touch("overclock_100");
		Host.Touch("yes");
		Assert.Equal(0, Ordi.carac.ip);
		Assert.Equal(100, Overclock.multi);
		float frozen = Overclock.timer;
		Engine.Run(1f);
		Assert.Equal(frozen, Overclock.timer);

		// Setting the x100 timer to half a second ends it within the next second, so multi returns
		// to 10, the x100 label is reset and the x10 timer runs again.
		Overclock1.timer = 0.5f;
		Engine.Run(1f);
		Assert.Equal(10, Overclock.multi);
		Assert.Equal("5 Mins\nx100 Boost\n100 IPs", Text("overclock_100_text"));
		Engine.Run(1f);
		Assert.True(Overclock.timer < frozen);
	}

	[Fact]
	public void Started_with_no_x10_time_keeps_a_running_x100_boost()
	{
		// Started reaches the objects in no set order: here the x10 hears it after the x100.
		Start();
		Ordi.carac.ip = 100;
		Host.Touch("overclock_100");
		Host.Touch("yes");
		Host.Find("Overlock").SendMessage("Started");
		Assert.Equal(100, Overclock.multi);
	}

	[Fact]
	public void Start_boost_adds_to_the_time_left()
	{
		Start();
		// Starting a boost while 5 seconds are left adds the 30 seconds to make 35, and sets multi
		// to 10.
		GlobalAction.paused = true;
		Overclock.timer = 5f;
		Get<Overclock>("Overlock").Start_boost(30f);
		Assert.Equal(35f, Overclock.timer);
		Assert.Equal(10, Overclock.multi);
	}
}
