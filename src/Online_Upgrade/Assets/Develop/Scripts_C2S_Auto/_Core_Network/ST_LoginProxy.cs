namespace LoginL2C
{
	/// TCP/IP communication stub(AKA proxy) class for Client which talks to S2C (Server to Client).<br/>
	/// This class is generated from IDL.
	/// @see ProxyStubGenerationRule
	internal class Proxy : Nettention.Proud.RmiProxy
	{
		const string RmiName_L2CLogMessage = "";
		const string RmiName_L2CServerList = "";
		const string RmiName_L2CCharacterList = "";
		const string RmiName_L2CCharacterJoinAddr = "";
		const string RmiName_L2CClientVersionURL = "";

		const string RmiName_First = "";


		/// L2CLogMessage stub.
		/// @param remote HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CLogMessage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int logType,int logIdx,string message)
		{
			// Each send builds a new message and takes the packet mode from the core before
			// anything is written to it.
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			// The ID is written first, then the arguments in declared order, and the receiver
			// reads them back in exactly that order. The 5001 here and the one passed to RmiSend
			// must both equal Common.L2CLogMessage.
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5001;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, logType);
			Nettention.Proud.Marshaler.Write(msg, logIdx);
			Nettention.Proud.Marshaler.Write(msg, message);
			// The single-host overload wraps remote in a one-element array so both overloads go
			// through the same RmiSend path.
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5001);
		}

		/// L2CLogMessage stub.
		/// @param remotes HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CLogMessage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int logType,int logIdx,string message)
		{
			// Same body as the single-host overload; keep the two in step whenever this message's
			// arguments change.
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5001;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, logType);
			Nettention.Proud.Marshaler.Write(msg, logIdx);
			Nettention.Proud.Marshaler.Write(msg, message);
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5001);
		}

		/// L2CServerList stub.
		/// @param remote HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CServerList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<SyncClient.AServerChoiceInfo> serverList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5002;
			msg.Write(rmiID);
			// The list is written by SyncClient.Marshaler, so its wire layout, including how an
			// empty list is sent, is set by that writer and must match its reader.
			SyncClient.Marshaler.Write(msg, serverList);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5002);
		}

		/// L2CServerList stub.
		/// @param remotes HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CServerList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<SyncClient.AServerChoiceInfo> serverList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5002;
			msg.Write(rmiID);
			SyncClient.Marshaler.Write(msg, serverList);
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5002);
		}

		/// L2CCharacterList stub.
		/// @param remote HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CCharacterList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int LastestCharacterIdx,System.Collections.Generic.List<SyncClient.ACharacterChoiceInfo> characterList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5003;
			msg.Write(rmiID);
			// LastestCharacterIdx goes before the list, so the reader must take the int first.
			Nettention.Proud.Marshaler.Write(msg, LastestCharacterIdx);
			SyncClient.Marshaler.Write(msg, characterList);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5003);
		}

		/// L2CCharacterList stub.
		/// @param remotes HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CCharacterList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int LastestCharacterIdx, System.Collections.Generic.List<SyncClient.ACharacterChoiceInfo> characterList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5003;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, LastestCharacterIdx);
			SyncClient.Marshaler.Write(msg, characterList);
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5003);
		}

		/// L2CCharacterJoinAddr stub.
		/// @param remote HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CCharacterJoinAddr(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string serverIP,int serverPort,string sessionKey,int dbCacheIdx,long roomIdx)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5004;
			msg.Write(rmiID);
			// Five fields in fixed order: serverIP, serverPort, sessionKey, dbCacheIdx, roomIdx.
			// roomIdx is a long, so the reader needs a 64-bit read for the last field, not an int.
			Nettention.Proud.Marshaler.Write(msg, serverIP);
			Nettention.Proud.Marshaler.Write(msg, serverPort);
			Nettention.Proud.Marshaler.Write(msg, sessionKey);
			Nettention.Proud.Marshaler.Write(msg, dbCacheIdx);
			Nettention.Proud.Marshaler.Write(msg, roomIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5004);
		}

		/// L2CCharacterJoinAddr stub.
		/// @param remotes HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CCharacterJoinAddr(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string serverIP, int serverPort, string sessionKey, int dbCacheIdx, long roomIdx)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5004;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, serverIP);
			Nettention.Proud.Marshaler.Write(msg, serverPort);
			Nettention.Proud.Marshaler.Write(msg, sessionKey);
			Nettention.Proud.Marshaler.Write(msg, dbCacheIdx);
			Nettention.Proud.Marshaler.Write(msg, roomIdx);
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5004);
		}

		/// L2CClientVersionURL stub.
		/// @param remote HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CClientVersionURL(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,string urlPath)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5005;
			msg.Write(rmiID);
			// A single string is the whole body after the ID.
			Nettention.Proud.Marshaler.Write(msg, urlPath);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5005);
		}

		/// L2CClientVersionURL stub.
		/// @param remotes HostID array which indicates remote peer(s) to deliver.<br/>
		/// If any ID is invalid or unreachable, RMI system assert-fails.<br/>
		/// If remote parameter is one of RemoteID_PrivateMode and RemoteID_PublicMode, 
		/// local peer sends RMI to all alive remote peers in private mode (P2P) or public mode (Unified Relay).
		/// @param rmiContext message transfer option.
		public bool L2CClientVersionURL(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string urlPath)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)5005;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, urlPath);
			return RmiSend(remotes,rmiContext, msg,"",(Nettention.Proud.RmiID)5005);
		}

		/// Returns RMI ID list of all RMIs.
		public override Nettention.Proud.RmiID[] GetRmiIDList()
		{
			// Returns the shared static array itself, not a copy, so a caller that writes into it
			// changes the list for every user of Common.
			return Common.RmiIDList;
		}
	}
}
