/*
 * Gives the five login-to-client RMIs their numeric IDs and gathers them into the list that the
 * LoginL2C proxy returns from GetRmiIDList.
 */
using Nettention.Proud;

namespace LoginL2C
{
    internal class Common
    {
        /// <summary>
        /// Each value must match the ID that the proxy writes at the start of the matching message.
        /// </summary>
        public const Nettention.Proud.RmiID L2CLogMessage = (Nettention.Proud.RmiID)5001;
		public const Nettention.Proud.RmiID L2CServerList = (Nettention.Proud.RmiID)5002;
		public const Nettention.Proud.RmiID L2CCharacterList = (Nettention.Proud.RmiID)5003;
		public const Nettention.Proud.RmiID L2CCharacterJoinAddr = (Nettention.Proud.RmiID)5004;
		public const Nettention.Proud.RmiID L2CClientVersionURL = (Nettention.Proud.RmiID)5005;

	/// <summary>
	/// A new ID must also be added here, or GetRmiIDList will not report it.
	/// </summary>
	public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[] { L2CLogMessage, L2CServerList, L2CCharacterList, L2CCharacterJoinAddr, L2CClientVersionURL };
	}
}
