// Stand-in for the ChartboostSDK namespace, which Ads_counter imports and does not use.
namespace ChartboostSDK
{
	internal static class Chartboost
	{
	}
}
