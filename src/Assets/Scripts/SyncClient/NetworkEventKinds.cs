namespace SyncClient.NETWORK
{
	// Text effect of a catalog description line.
	public enum TextEventKind
	{
		EventKind_None = 0,
		EventKind_PaidIn,
		EventKind_SizeUp,
	}

	// Background effect of a catalog page.
	public enum BackGroundEventKind
	{
		EventKind_None = 0,
		EventKind_PaidIn,
	}
}
