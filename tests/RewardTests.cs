/*
 * Checks the three reward paths as a player sees them: a like prompt that pays Ips once, a share
 * button that throttles touches, and a bought Ip pack that pays, is counted and survives a
 * restart. Each test sends touches or messages through Host, advances time with Engine and reads
 * the results from Ordi.carac and Ads_counter.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RewardTests : Play
{
	[Fact]
	public void Liking_pays_5_Ip_once_and_stays_hidden_after_a_restart()
	{
		Start();
		Assert.Equal("Like\n+ 5 Ips", Text("like_prompt"));
		// The second touch must not pay again: a new game starts with 4 Ips, so one payment of 5
		// gives the 9 asserted below.
		Host.Touch("like");
		Host.Touch("like");
		Engine.Run(1f);
		Assert.Equal(9, Ordi.carac.ip);
		Assert.Null(GameObject.Find("like_prompt"));

		// After the restart the prompt must still be gone, and a touch on like must leave the Ips
		// at 9, so the paid state is kept across sessions.
		Restart();
		Start();
		Host.Touch("like");
		Engine.Run(1.5f);
		Assert.Null(GameObject.Find("like_prompt"));
		Assert.Equal(9, Ordi.carac.ip);
	}

	[Fact]
	public void Share_opens_the_page_and_touches_closer_than_200_ms_count_once()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			GameObject share = Host.Find("share");
			Engine.Run(0.3f);
			share.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
			// The second touch comes 0.1 s after the first, inside the 200 ms window, so it is
			// ignored; the third comes 0.2 s after the second, so two pages open in all.
			Engine.Run(0.1f);
			share.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
			Engine.Run(0.2f);
			share.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
		}
		finally
		{
			Console.SetOut(console);
		}
		// Splitting the captured console output on the URL prefix gives one more piece than there
		// are matches.
		Assert.Equal(2, output.ToString().Split("OpenURL https://").Length - 1);
	}

	[Fact]
	public void A_bought_Ip_pack_pays_and_is_counted_and_the_thanks_label_speaks_the_language()
	{
		GlobalAction.lang = "francais";
		Start();
		Assert.Equal("Merci pour votre achat", Text("thanks_text"));
		// The two Recompense messages differ only in their first argument, and together they must
		// add 5 Ips once (4 to 9) and count one Ip purchase.
		Host.Send("shop", "Recompense", "0", "5");
		Host.Send("shop", "Recompense", "1", "5");
		Assert.Equal(9, Ordi.carac.ip);
		Assert.Equal(1, Ads_counter.ip_counter);
		BuyItem shop = Get<BuyItem>("shop");
		Assert.False(shop.isloading());
		Get<Want_to_shop>("offer_1").is_buying = true;
		Assert.True(shop.isloading());

		Restart();
		Assert.Equal(1, Ads_counter.ip_counter);
	}
}
