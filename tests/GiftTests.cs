/*
 * Checks the daily gift. The first gift adds 3 Ip after a three-second animation, and a second
 * opening on the same day adds nothing. Day_manager sorts the saved date into today, the next day,
 * or a missed day; a missed day resets the streak, and the counter wraps after day 5. The tests
 * also check each day's reward and label, and that Ip is counted toward the condition only on the
 * next day.
 */
using System;
using UnityEngine;
using Xunit;

public class GiftTests : Play
{
	[Fact]
	public void The_first_gift_grants_3_Ip_after_its_animation_and_clears_the_notification()
	{
		Start();
		Assert.Equal("1", Text("gift_notif"));
		Host.Touch("gift");
		Assert.Equal(string.Empty, Text("gift_notif"));
		Assert.Equal("Day 1", Text("day_label"));
		Engine.Run(3f);
		// The starting 4 Ip plus the 3 for day 0 makes 7.
		Assert.Equal(7, Ordi.carac.ip);
		Assert.Equal("+3 Ip", Text("day_label"));
		Assert.Equal(1, Score_manager.rewards[0]);
		Assert.Equal(1, Day_manager.counter);
		Assert.True(Day_manager.is_today());

		Host.Touch("gift_close");
		// A second opening on the same day grants nothing, so Ip stays at 7 and the first child of
		// day_1 is inactive.
		Host.Touch("gift");
		Engine.Run(3f);
		Assert.Equal(7, Ordi.carac.ip);
		Assert.False(GameObject.Find("day_1").transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void Days_are_today_next_or_missed()
	{
		// Yesterday counts as the next day; three days back is neither today nor the next day.
		Day_manager.saved_time = DateTime.Today;
		Assert.True(Day_manager.is_today());
		Assert.False(Day_manager.is_next_day());
		Day_manager.saved_time = DateTime.Today.AddDays(-1);
		Assert.False(Day_manager.is_today());
		Assert.True(Day_manager.is_next_day());
		Day_manager.saved_time = DateTime.Today.AddDays(-3);
		Assert.False(Day_manager.is_today());
		Assert.False(Day_manager.is_next_day());
	}

	[Fact]
	public void A_missed_day_restarts_the_streak_and_the_counter_wraps_at_five()
	{
		Start();
		Day_manager.counter = 3;
		Reward_conditions.ip_acquered = 2;
		Day_manager.saved_time = DateTime.Today.AddDays(-3);
		// Sending the Started message checks the saved date, which here is a missed day, so the
		// counter and ip_acquered both return to 0.
		Host.Find("gift").SendMessage("Started", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(0, Day_manager.counter);
		Assert.Equal(0, Reward_conditions.ip_acquered);
		Assert.True(Day_manager.is_next_day());

		// With the counter at 5, the next gift wraps back to the first reward (+3 Ip), so the
		// counter ends at 1 and Ip at 7.
		Day_manager.counter = 5;
		Host.Touch("gift");
		Engine.Run(3f);
		Assert.Equal(1, Day_manager.counter);
		Assert.Equal(7, Ordi.carac.ip);
	}

	[Fact]
	public void The_next_days_pay_the_bank_the_boost_and_a_skin()
	{
		Start();
		Ordi.carac.money = 10;
		// The bank reward multiplies money by 5, turning 10 into 50 and leaving 0 at 0.
		Reward_conditions.main_reward(1);
		Assert.Equal(50, Ordi.carac.money);
		Ordi.carac.money = 0;
		Reward_conditions.main_reward(1);
		Assert.Equal(0, Ordi.carac.money);

		Reward_conditions.main_reward(2);
		Assert.InRange(Overclock.timer, 29.8f, 30f);
		Reward_conditions.main_reward(4);
		// The skin reward appends one entry with an id from 7 to 41, making eight in the list.
		Assert.Equal(8, Skin_manager.skins_list.Count);
		Assert.InRange(Skin_manager.skins_list[7], 7, 41);
	}

	[Fact]
	public void Reward_labels_and_Ip_counted_only_on_the_next_day()
	{
		Assert.Equal("+3 Ip", Reward_conditions.disp_reward(0));
		Assert.Equal("5x Bank", Reward_conditions.disp_reward(1));
		Assert.Equal("Boost 30", Reward_conditions.disp_reward(2));
		Assert.Equal("+1 Random", Reward_conditions.disp_reward(3));
		Assert.Equal("+1 Skin", Reward_conditions.disp_reward(4));
		Reward_conditions.ip_acquered = 7;
		// With ip_acquered at 7, the label shows 3/3, Test_condition(6) holds and
		// Test_condition(7) does not.
		Assert.Equal("3/3\nIp", Reward_conditions.Disp_condition(2));
		Assert.True(Reward_conditions.Test_condition(6));
		Assert.False(Reward_conditions.Test_condition(7));

		Start();
		// Marking today as saved keeps 5 new Ip from being counted; after set_last_day, the next 5
		// are counted.
		Day_manager.save_the_date();
		Ordi.carac.ip += 5;
		Engine.Run(0.2f);
		Assert.Equal(0, Reward_conditions.ip_acquered);
		Day_manager.set_last_day();
		Ordi.carac.ip += 5;
		Engine.Run(0.2f);
		Assert.Equal(5, Reward_conditions.ip_acquered);
	}
}
