/*
 * Checks the wifi and Ip tiles and the short number format they display. Display.Pars shortens an
 * amount using the suffixes K to Y, one for each power of 1000, and switches to exponent notation
 * past Y. affiche writes such a value with a unit text onto a tile's label.
 */
using UnityEngine;
using Xunit;

public class TilesTests : Play
{
	[Fact]
	public void Wifi_toggles_and_upgrades_and_the_Ip_tile_follows()
	{
		Start();
		Host.Touch("wifi");
		Assert.Equal("1 b/s", Text("wifi_label"));
		Assert.NotNull(GameObject.Find("wifi_on"));
		Host.Touch("wifi");
		Assert.Equal("0 b/s", Text("wifi_label"));
		Assert.Null(GameObject.Find("wifi_on"));
		Host.Touch("wifi");

		Ordi.carac.money = 250;
		// The first upgrade costs 100, taking 250 to 150 and the rate to 2 b/s. The second Buy,
		// whose price shop mode shows as 200, is refused with 150 left.
		Host.Send("wifi", "Buy");
		Assert.Equal(150, Ordi.carac.money);
		Assert.Equal("2 b/s", Text("wifi_label"));
		Host.Send("wifi", "Buy");
		Assert.Equal(150, Ordi.carac.money);
		Assert.Equal("2 b/s", Text("wifi_label"));

		// Shop mode makes the wifi label show the price instead of the rate.
		Ordi.carac.shop_mode = true;
		Engine.Frame();
		Assert.Equal("K 200", Text("wifi_label"));
		Ordi.carac.ip = 9;
		Engine.Frame();
		Assert.Equal("Ips: 9", Text("ip_label"));
	}

	/// <summary>
	/// The size sets how many digits may stand before a suffix: 1500 with size 3 becomes 1.5 K,
	/// while 12345678 with size 6 stays at 12345.7 K.
	/// </summary>
	[Theory]
	[InlineData(2, 3, 2, "2")]
	[InlineData(123.456, 3, 2, "123.46")]
	[InlineData(1.26, 3, 0, "1")]
	[InlineData(1500, 3, 2, "1.5 K")]
	[InlineData(2500000, 3, 2, "2.5 M")]
	[InlineData(12345678, 6, 1, "12345.7 K")]
	[InlineData(3e9, 3, 2, "3 G")]
	[InlineData(1e12, 3, 2, "1 T")]
	[InlineData(1e15, 3, 2, "1 P")]
	[InlineData(1e18, 3, 2, "1 E")]
	[InlineData(1e21, 3, 2, "1 Z")]
	[InlineData(1e24, 3, 2, "1 Y")]
	[InlineData(1.5e27, 3, 2, "1.5E+27")]
	public void Pars_writes_amounts_short(double value, int size, int decimals, string expected)
	{
		Assert.Equal(expected, Display.Pars(value, size, decimals));
	}

	[Fact]
	public void Affiche_puts_the_unit_before_or_after_the_short_value()
	{
		Component tile = Get<Component>("ip");
		// The last argument places the unit text before the value when 0 and after it when 1.
		tile.affiche(1500, "Ips: ", 0);
		Assert.Equal("Ips: 1.5 K", Text("ip_label"));
		tile.affiche(0.5, " b/s", 1);
		Assert.Equal("0.5 b/s", Text("ip_label"));
	}
}
