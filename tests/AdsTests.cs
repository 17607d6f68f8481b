/*
 * Checks the rewarded-ad button. One test checks its label for each combination of GlobalAction
 * flags and language. Another checks that a finished ad adds 2 Ip to the starting 4 and raises
 * Ads_counter, and that the counter survives a restart. A third checks that skipped or failed ads
 * add nothing. The online test runs a local HTTP server that answers every request, so the WWW
 * requests the game sends succeed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : Play
{
	[Fact]
	public void Online_the_button_is_ready_and_a_watched_ad_grants_2_Ip_and_is_counted()
	{
		// Listening on port 0 lets the system pick a free port; the probe is stopped right away so
		// the HttpListener can take that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		using HttpListener server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		// Each request gets an empty success response. When the using disposes the listener at the
		// end of the test, GetContext throws and the catch ends the task.
		Task.Run(() =>
		{
			try
			{
				while (true)
					server.GetContext().Response.Close();
			}
			catch (Exception) { }
		});
		// This replaces the closed port 9 that Play sets, so every WWW request lands on the
		// listener above.
		Environment.SetEnvironmentVariable("WWW_SERVER", "http://127.0.0.1:" + port);

		Start();
		Assert.Equal("Offline", Text("ad_label"));
		// Eight seconds of frames give the game time to turn its successful requests into a ready
		// ad and change the label.
		Engine.Run(8f);
		Assert.Equal("Watch an ad\n+2 Ips", Text("ad_label"));
		Host.Touch("ad_button");
		Assert.True(Advertisement.isShowing);
		// A showing ad sets timeScale to 0, which freezes the game; the second of frames that
		// follows ends the ad and restores 1.
		Assert.Equal(0f, Time.timeScale);
		Engine.Run(1f);
		Assert.Equal(6, Ordi.carac.ip);
		Assert.Equal(1, Ads_counter.ads_counter);
		Assert.Equal(1f, Time.timeScale);

		Restart();
		Assert.Equal(1, Ads_counter.ads_counter);
	}

	[Fact]
	public void The_label_follows_the_ad_state()
	{
		// No network is needed here: the test sets the flags directly and runs one frame after
		// each change so the label can update.
		Engine.Frame();
		Assert.Equal("Offline", Text("ad_label"));
		GlobalAction.internet = true;
		Engine.Frame();
		Assert.Equal("Loading ads", Text("ad_label"));
		GlobalAction.hasinitialised = true;
		Engine.Frame();
		Assert.Equal("Ads unavailable", Text("ad_label"));
		GlobalAction.lang = "francais";
		GlobalAction.init = true;
		Engine.Frame();
		Assert.Equal("Pas de pub", Text("ad_label"));
		// Once ready is set, the label offers the ad even though internet was switched back to
		// false.
		GlobalAction.ready = true;
		GlobalAction.internet = false;
		Engine.Frame();
		Assert.Equal("Regarder une pub\n+2 Ips", Text("ad_label"));
	}

	[Fact]
	public void A_skipped_or_failed_ad_grants_nothing()
	{
		Start();
		Advertisement.Initialize("test", false);
		// For each result, Ip stays at the starting 4 and the counter stays at 0.
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
		{
			Advertisement.result = result;
			Host.Touch("ad_button");
			Assert.True(Advertisement.isShowing);
			Engine.Run(1f);
			Assert.Equal(4, Ordi.carac.ip);
			Assert.Equal(0, Ads_counter.ads_counter);
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
