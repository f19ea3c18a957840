namespace SyncClient
{
	public static class JTimer
	{
		// Seconds since 1970 (UTC).
		public static long GetNowTime()
		{
			return System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		// Seconds since 1970 (UTC), with milliseconds.
		public static double GetNowMeleeTime()
		{
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
		}
	}
}
