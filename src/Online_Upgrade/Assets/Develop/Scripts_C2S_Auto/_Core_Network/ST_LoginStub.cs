/*
 * Decodes login-server-to-client RMI messages for ProudNet and hands each one to a delegate that
 * the caller assigns. ProcessReceivedMessage reads the RMI ID. For IDs 5001 to 5005 it reads that
 * call's parameters in a fixed order, fills an RmiContext from the received message and calls the
 * matching delegate, wrapped in optional call notification and before/after profiling hooks. Each
 * delegate field starts as an empty handler returning false, so a call that arrives before the
 * callee assigns one raises a not-implemented warning. An unknown or unreadable ID rewinds the
 * message and returns false.
 */
namespace LoginL2C
{
	/// TCP/IP communication stub(AKA proxy) class for Client which talks to L2C (Login to Client).<br/>
	/// This class is generated from IDL.
	/// @see ProxyStubGenerationRule
	internal class Stub : Nettention.Proud.RmiStub
	{
		const string RmiName_L2CLogMessage = "";
		const string RmiName_L2CServerList = "";
		const string RmiName_L2CCharacterList = "";
		const string RmiName_L2CCharacterJoinAddr = "";
		const string RmiName_L2CClientVersionURL = "";

		const string RmiName_First = "";


#region Client-side delegate Setup

		///  Called after RMI invocation.
		public Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate(Nettention.Proud.AfterRmiSummary summary){};

		///  Called before RMI invocation.
		public Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(Nettention.Proud.BeforeRmiSummary summary){};

		/// L2CLogMessage delegate type
		public delegate bool L2CLogMessageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int logType, int logIdx, string message);

		/// L2CLogMessage stub instance. The callee should set this by using '+=' or '=' operation.
		public L2CLogMessageDelegate L2CLogMessage = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int logType, int logIdx, string message){return false;}; 

		/// L2CServerList delegate type
		public delegate bool L2CServerListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<SyncClient.AServerChoiceInfo> serverList);

		/// L2CServerList stub instance. The callee should set this by using '+=' or '=' operation.
		public L2CServerListDelegate L2CServerList = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<SyncClient.AServerChoiceInfo> serverList){return false;}; 

		/// L2CCharacterList delegate type
		public delegate bool L2CCharacterListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int LastestCharacterIdx, System.Collections.Generic.List<SyncClient.ACharacterChoiceInfo> characterList);

		/// L2CCharacterList stub instance. The callee should set this by using '+=' or '=' operation.
		public L2CCharacterListDelegate L2CCharacterList = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int LastestCharacterIdx, System.Collections.Generic.List<SyncClient.ACharacterChoiceInfo> characterList){return false;}; 

		/// L2CCharacterJoinAddr delegate type
		public delegate bool L2CCharacterJoinAddrDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string serverIP, int serverPort, string sessionKey, int dbCacheIdx, long roomIdx);

		/// L2CCharacterJoinAddr stub instance. The callee should set this by using '+=' or '=' operation.
		public L2CCharacterJoinAddrDelegate L2CCharacterJoinAddr = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string serverIP, int serverPort, string sessionKey, int dbCacheIdx, long roomIdx){return false;}; 

		/// L2CClientVersionURL delegate type
		public delegate bool L2CClientVersionURLDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string urlPath);

		/// L2CClientVersionURL stub instance. The callee should set this by using '+=' or '=' operation.
		public L2CClientVersionURLDelegate L2CClientVersionURL = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string urlPath){return false;}; 
#endregion

		/// Process message received
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa, object hostTag )
		{
			// A message with no sender ID only triggers a warning. Decoding continues, and that ID
			// is still passed to the handler and to the summaries.
			if ( pa.RemoteHostID == Nettention.Proud.HostID.HostID_None )
			{
				this.ShowUnknownHostIDWarning(pa.RemoteHostID);
			}
			// A matched case fills this context from the received message's sender, relay flag,
			// host tag, encryption mode and compression mode.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext() ; 

			Nettention.Proud.Message msg=pa.ReadOnlyMessage;
			// The start position is saved so that each path that does not consume the message can
			// put the read position back.
			int msg_offset = msg.ReadOffset;

			Nettention.Proud.RmiID rmiID = Nettention.Proud.RmiID.RmiID_None;
			// If the RMI ID cannot be read, the offset is restored and false tells the caller that
			// this stub did not handle the message.
			if ( !msg.Read(out rmiID) )  
			{
				msg.ReadOffset = msg_offset;
				return false;
			}

			// Each case owns one RMI ID. Its name string and its parameter read order must match
			// what the sending side writes, or the fields decode shifted.
			switch( rmiID )
			{
			// ID 5001 carries L2CLogMessage: two ints and then a string, read in that order.
			case (Nettention.Proud.RmiID)5001:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					int logType; 
					Nettention.Proud.Marshaler.Read(msg, out logType);
					int logIdx; 
					Nettention.Proud.Marshaler.Read(msg, out logIdx);
					string message; 
					Nettention.Proud.Marshaler.Read(msg, out message);
					// This call comes after the last parameter is read and before any notification
					// or handler call.
					this.core.PostCheckReadMessage(msg, "");

					// The notification text joins the values with commas and keeps a trailing
					// comma. For example, logType 2, logIdx 15 and message "ok" give "2,15,ok,".
					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=logType.ToString() + ",";
						str+=logIdx.ToString() + ",";
						str+=message.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)5001,"L2CLogMessage",str); 
					}

					// The before-hook gets the ID, name, sender and tag, but none of the decoded
					// parameters.
					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "L2CLogMessage";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					// The start time is read even with profiling off. It feeds only the
					// after-summary below.
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					// The delegate's bool says whether the call was handled. The default handler
					// returns false.
					bool ret = L2CLogMessage(
					pa.RemoteHostID,
					rmiContext,
					logType,
					logIdx,
					message);
					// A false result only shows a warning. The case still returns true, so the
					// message counts as consumed.
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("L2CLogMessage");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "L2CLogMessage";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						// Elapsed milliseconds cover the handler and any warning. For example, a
						// start of 1000 and an end of 1012 give 12.
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				// Returning true ends dispatch without restoring the offset, because the message
				// was consumed.
				return true;
			// ID 5002 carries L2CServerList: one server list, read through SyncClient.Marshaler
			// rather than the Proud marshaler used for plain ints and strings.
			case (Nettention.Proud.RmiID)5002:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					System.Collections.Generic.List<SyncClient.AServerChoiceInfo> serverList; 
					SyncClient.Marshaler.Read(msg, out serverList);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						// A List's ToString gives its type name, not its items, so this text does
						// not list the servers.
						str+=serverList.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)5002,"L2CServerList",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "L2CServerList";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					// The handler gets the sender, the context and the decoded server list.
					bool ret = L2CServerList(
					pa.RemoteHostID,
					rmiContext,
					serverList);
					// The same rule applies as in the other cases: an unhandled call warns but is
					// still consumed.
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("L2CServerList");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "L2CServerList";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			// ID 5003 carries L2CCharacterList: an int index first and then the character list.
			// Swapping these two reads would misdecode both.
			case (Nettention.Proud.RmiID)5003:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					int LastestCharacterIdx; 
					Nettention.Proud.Marshaler.Read(msg, out LastestCharacterIdx);
					System.Collections.Generic.List<SyncClient.ACharacterChoiceInfo> characterList; 
					// The character list also goes through SyncClient.Marshaler, after the int has
					// moved the read position past its bytes.
					SyncClient.Marshaler.Read(msg, out characterList);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=LastestCharacterIdx.ToString() + ",";
						// As with the server list, this appends the list's type name, not the
						// characters.
						str+=characterList.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)5003,"L2CCharacterList",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "L2CCharacterList";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					// The index and the list reach the handler in the same order they were read.
					bool ret = L2CCharacterList(
					pa.RemoteHostID,
					rmiContext,
					LastestCharacterIdx,
					characterList);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("L2CCharacterList");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "L2CCharacterList";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			// ID 5004 carries L2CCharacterJoinAddr: an IP string, an int port, a session key
			// string, an int cache index and a long room index. The room index is the only 64-bit
			// read in this stub.
			case (Nettention.Proud.RmiID)5004:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					string serverIP; 
					Nettention.Proud.Marshaler.Read(msg, out serverIP);
					int serverPort; 
					Nettention.Proud.Marshaler.Read(msg, out serverPort);
					string sessionKey; 
					Nettention.Proud.Marshaler.Read(msg, out sessionKey);
					int dbCacheIdx; 
					Nettention.Proud.Marshaler.Read(msg, out dbCacheIdx);
					long roomIdx; 
					// The long must be read last and as a long. Reading it as an int would leave
					// four bytes unread before the post-read check.
					Nettention.Proud.Marshaler.Read(msg, out roomIdx);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						// When call notification is enabled, this text includes the session key
						// along with the address and port.
						System.String str = "";
						str+=serverIP.ToString() + ",";
						str+=serverPort.ToString() + ",";
						str+=sessionKey.ToString() + ",";
						str+=dbCacheIdx.ToString() + ",";
						str+=roomIdx.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)5004,"L2CCharacterJoinAddr",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "L2CCharacterJoinAddr";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					// All five decoded values go to the handler in their read order.
					bool ret = L2CCharacterJoinAddr(
					pa.RemoteHostID,
					rmiContext,
					serverIP,
					serverPort,
					sessionKey,
					dbCacheIdx,
					roomIdx);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("L2CCharacterJoinAddr");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "L2CCharacterJoinAddr";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			// ID 5005 carries L2CClientVersionURL: a single path string.
			case (Nettention.Proud.RmiID)5005:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					string urlPath; 
					Nettention.Proud.Marshaler.Read(msg, out urlPath);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						// The notification text is the path followed by a comma.
						str+=urlPath.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)5005,"L2CClientVersionURL",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "L2CClientVersionURL";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					// The handler gets only the path, besides the sender and the context.
					bool ret = L2CClientVersionURL(
					pa.RemoteHostID,
					rmiContext,
					urlPath);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("L2CClientVersionURL");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "L2CClientVersionURL";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			}

			// This is reached only for IDs with no case. The offset is restored and false is
			// returned, so the caller gets the message back unread.
			msg.ReadOffset = msg_offset;
			return false;
		}

		/// Returns RMI ID list of all RMIs.
		public override Nettention.Proud.RmiID[] GetRmiIDList
		{
			get 
			{
				// The shared Common.RmiIDList is returned, not a list built here, so the IDs it
				// holds are set outside this class.
				return Common.RmiIDList;
			}
		}
	}
}
