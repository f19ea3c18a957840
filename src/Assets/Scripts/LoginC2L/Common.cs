/*
 * Holds the six LoginC2L RMI identifiers, both as named constants that the proxy writes into each
 * message and as one array that the proxy reports.
 */
namespace LoginC2L
{
	class Common
	{
		public const Nettention.Proud.RmiID C2LLogIn = (Nettention.Proud.RmiID)4001;
		public const Nettention.Proud.RmiID C2LCreateAccount = (Nettention.Proud.RmiID)4002;
		public const Nettention.Proud.RmiID C2LChoiceServer = (Nettention.Proud.RmiID)4003;
		public const Nettention.Proud.RmiID C2LChoiceCharacter = (Nettention.Proud.RmiID)4004;
		public const Nettention.Proud.RmiID C2LRemoveCharacter = (Nettention.Proud.RmiID)4005;
		public const Nettention.Proud.RmiID C2LCreateCharacter = (Nettention.Proud.RmiID)4006;

		/// <summary>
		/// Repeats the constants above as literals in the same order, so any ID changed or added
		/// above must be changed here too.
		/// </summary>
		static public Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
		{
			(Nettention.Proud.RmiID)4001,
			(Nettention.Proud.RmiID)4002,
			(Nettention.Proud.RmiID)4003,
			(Nettention.Proud.RmiID)4004,
			(Nettention.Proud.RmiID)4005,
			(Nettention.Proud.RmiID)4006,
		};
	}
} // namespace LoginC2L
