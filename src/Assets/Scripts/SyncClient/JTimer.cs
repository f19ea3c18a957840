namespace SyncClient
{
	public static class JTimer
	{
		// the server's clock less this machine's (S2CNowServerTime): times compare with the server's (subjugation, cooldowns)
		static double s_ServerOffset;

		// the clock's step (seconds, back when negative)
		public static double SetServerTime(double _serverTime)
		{
			double step = _serverTime - GetNowMeleeTime();
			s_ServerOffset += step;
			return step;
		}

		// Seconds since 1970 (UTC), on the server's clock.
		public static long GetNowTime()
		{
			return (long)GetNowMeleeTime();
		}

		// Seconds since 1970 (UTC), with milliseconds, on the server's clock.
		public static double GetNowMeleeTime()
		{
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0 + s_ServerOffset;
		}
	}
}
