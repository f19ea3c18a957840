namespace SyncClient
{
	public static class JTimer
	{
		// the game's time 0 on the server's clock (this machine's until S2CNowServerTime): times compare with the server's
		// (subjugation, cooldowns)
		static double s_ServerOffset = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0 - UnityEngine.Time.timeAsDouble;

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

		// Seconds since 1970 (UTC), with milliseconds, on the server's clock. It steps with the game's time, a frame at a time
		// however late the frame comes: the characters' mover (CharacterManager) moves by it between frames and steps its fall
		// by Time.fixedDeltaTime, which must agree (a late frame let a falling character reach the sea too slowly and bob)
		public static double GetNowMeleeTime()
		{
			return s_ServerOffset + UnityEngine.Time.timeAsDouble;
		}
	}
}
