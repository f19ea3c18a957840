// Stand-in for IGAWorks' Android Unity plugin (IgaworksUnityAOS: Adbrix analytics, LiveOps push). Calls change nothing.
namespace IgaworksUnityAOS
{
	public class IgaworksUnityPluginAOS
	{
		public static class Adbrix
		{
			public enum Currency { KR_KRW }

			public static void retention(string name) { }
			public static void retention(string name, string param) { }
			public static void firstTimeExperience(string name) { }
			public static void purchase(string orderID, string productID, string productName, double price, int quantity, Currency currency, string category) { }
		}

		public static class LiveOps
		{
			public static void enableService(bool enable) { }
			public static void cancelClientPushEvent(int eventId) { }
			public static void setNormalClientPushEvent(long deliveryTime, string bodyText, int eventId, bool alwaysIsShown) { }
		}
	}
}
