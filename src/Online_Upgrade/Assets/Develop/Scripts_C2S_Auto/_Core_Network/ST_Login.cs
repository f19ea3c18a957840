namespace LoginC2L
{
	/// TCP/IP communication stub(AKA proxy) class for Client which talks to S2C (Server to Client).<br/>
	/// This class is generated from IDL.
	/// @see ProxyStubGenerationRule
	internal class Stub : Nettention.Proud.RmiStub
	{
		const string RmiName_C2LLogIn = "";
		const string RmiName_C2LCreateAccount = "";
		const string RmiName_C2LChoiceServer = "";
		const string RmiName_C2LChoiceCharacter = "";
		const string RmiName_C2LRemoveCharacter = "";
		const string RmiName_C2LCreateCharacter = "";

		const string RmiName_First = "";


#region Client-side delegate Setup

		///  Called after RMI invocation.
		public Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate(Nettention.Proud.AfterRmiSummary summary){};

		///  Called before RMI invocation.
		public Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(Nettention.Proud.BeforeRmiSummary summary){};

		/// C2LLogIn delegate type
		/// @param remote [in] The sender's HostID if the callee is server. The value of HostID_Server if the callee is client.
		/// @param rmiContext [in]  The information about message sender. This can be used to get sender's ID and whether it is P2P approach.
		/// @param id [in] 로그인 아이디
		/// @param pass [in] 로그인 발호
		/// @param clientVersion [in] 클라이언트 버전정보
		public delegate bool C2LLogInDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion);

		/// C2LLogIn stub instance. The callee should set this by using '+=' or '=' operation.
		public C2LLogInDelegate C2LLogIn = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion){return false;}; 

		/// C2LCreateAccount delegate type
		public delegate bool C2LCreateAccountDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion);

		/// C2LCreateAccount stub instance. The callee should set this by using '+=' or '=' operation.
		public C2LCreateAccountDelegate C2LCreateAccount = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion){return false;}; 

		/// C2LChoiceServer delegate type
		/// @param remote [in] The sender's HostID if the callee is server. The value of HostID_Server if the callee is client.
		/// @param rmiContext [in]  The information about message sender. This can be used to get sender's ID and whether it is P2P approach.
		/// @param serverIdx [in] 서버 선택
		public delegate bool C2LChoiceServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int serverIdx);

		/// C2LChoiceServer stub instance. The callee should set this by using '+=' or '=' operation.
		public C2LChoiceServerDelegate C2LChoiceServer = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int serverIdx){return false;}; 

		/// C2LChoiceCharacter delegate type
		/// @param remote [in] The sender's HostID if the callee is server. The value of HostID_Server if the callee is client.
		/// @param rmiContext [in]  The information about message sender. This can be used to get sender's ID and whether it is P2P approach.
		/// @param characterIdx [in] 캐릭터 선택
		public delegate bool C2LChoiceCharacterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int characterIdx);

		/// C2LChoiceCharacter stub instance. The callee should set this by using '+=' or '=' operation.
		public C2LChoiceCharacterDelegate C2LChoiceCharacter = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int characterIdx){return false;}; 

		/// C2LRemoveCharacter delegate type
		public delegate bool C2LRemoveCharacterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int characterIdx);

		/// C2LRemoveCharacter stub instance. The callee should set this by using '+=' or '=' operation.
		public C2LRemoveCharacterDelegate C2LRemoveCharacter = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int characterIdx){return false;}; 

		/// C2LCreateCharacter delegate type
		/// @param remote [in] The sender's HostID if the callee is server. The value of HostID_Server if the callee is client.
		/// @param rmiContext [in]  The information about message sender. This can be used to get sender's ID and whether it is P2P approach.
		/// @param createInfo [in] 캐릭터 생성
		public delegate bool C2LCreateCharacterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.ACharacterCreate createInfo);

		/// C2LCreateCharacter stub instance. The callee should set this by using '+=' or '=' operation.
		public C2LCreateCharacterDelegate C2LCreateCharacter = delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.ACharacterCreate createInfo){return false;}; 
#endregion

		/// Process message received
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa, object hostTag )
		{
			// Dispatches one received message to its handler delegate. A message from HostID_None
			// is only warned about and is still dispatched. Returns true for IDs 4001 to 4006
			// whatever the handler returned. Otherwise it returns false with the read offset
			// restored.
			if ( pa.RemoteHostID == Nettention.Proud.HostID.HostID_None )
			{
				this.ShowUnknownHostIDWarning(pa.RemoteHostID);
			}
			// A fresh context is made per message and filled only inside a matched case. The
			// handler sees this packet's sender, relay, encryption and compression flags, never a
			// previous one's.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext() ; 

			Nettention.Proud.Message msg=pa.ReadOnlyMessage;
			// Saved so that a message this stub does not handle is handed back with its read
			// position untouched.
			int msg_offset = msg.ReadOffset;

			Nettention.Proud.RmiID rmiID = Nettention.Proud.RmiID.RmiID_None;
			// A message too short to hold an ID is refused rather than dispatched.
			if ( !msg.Read(out rmiID) )  
			{
				msg.ReadOffset = msg_offset;
				return false;
			}

			// These IDs must match what the sending proxy writes: C2LLogIn is 4001, counting up to
			// C2LCreateCharacter at 4006.
			switch( rmiID )
			{
			case (Nettention.Proud.RmiID)4001:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					string id; 
					// Arguments are read in the order the sender wrote them: id, pass, then
					// clientVersion. Reordering either side shifts every later field.
					Nettention.Proud.Marshaler.Read(msg, out id);
					string pass; 
					Nettention.Proud.Marshaler.Read(msg, out pass);
					SyncClient.JInt clientVersion; 
					SyncClient.Marshaler.Read(msg, out clientVersion);
					// Runs only after every argument has been read, so a field added to this
					// message must be read above this line.
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=id.ToString() + ",";
						// The password is never copied into the notification text; a fixed mask is
						// logged in its place.
						str+="****" + ",";
						str+=clientVersion.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)4001,"C2LLogIn",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "C2LLogIn";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					// Taken outside the profiling check, so elapsedTime is still computed from a
					// real start if profiling is switched on while the handler runs. It covers
					// only the handler call, not the reads or the before-hook, in milliseconds.
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					bool ret = C2LLogIn(
					pa.RemoteHostID,
					rmiContext,
					id,
					pass,
					clientVersion);
					// The default delegates return false, so this warning fires until a handler is
					// assigned. A real handler must return true to stay silent.
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("C2LLogIn");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "C2LLogIn";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				// The message counts as consumed even when the handler returned false, so no other
				// stub will see it.
				return true;
			case (Nettention.Proud.RmiID)4002:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					string id; 
					// Same argument layout as C2LLogIn: id, pass, clientVersion, read in that
					// order.
					Nettention.Proud.Marshaler.Read(msg, out id);
					string pass; 
					Nettention.Proud.Marshaler.Read(msg, out pass);
					SyncClient.JInt clientVersion; 
					SyncClient.Marshaler.Read(msg, out clientVersion);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=id.ToString() + ",";
						// Password masked the same way as in C2LLogIn.
						str+="****" + ",";
						str+=clientVersion.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)4002,"C2LCreateAccount",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "C2LCreateAccount";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					bool ret = C2LCreateAccount(
					pa.RemoteHostID,
					rmiContext,
					id,
					pass,
					clientVersion);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("C2LCreateAccount");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "C2LCreateAccount";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			case (Nettention.Proud.RmiID)4003:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					int serverIdx; 
					// serverIdx is the whole body after the ID; the sender must write it as a
					// single int.
					Nettention.Proud.Marshaler.Read(msg, out serverIdx);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=serverIdx.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)4003,"C2LChoiceServer",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "C2LChoiceServer";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					bool ret = C2LChoiceServer(
					pa.RemoteHostID,
					rmiContext,
					serverIdx);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("C2LChoiceServer");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "C2LChoiceServer";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			case (Nettention.Proud.RmiID)4004:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					int characterIdx; 
					// C2LChoiceCharacter and C2LRemoveCharacter share one layout, a single int.
					// Only the IDs 4004 and 4005 tell them apart.
					Nettention.Proud.Marshaler.Read(msg, out characterIdx);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=characterIdx.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)4004,"C2LChoiceCharacter",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "C2LChoiceCharacter";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					bool ret = C2LChoiceCharacter(
					pa.RemoteHostID,
					rmiContext,
					characterIdx);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("C2LChoiceCharacter");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "C2LChoiceCharacter";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			case (Nettention.Proud.RmiID)4005:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					int characterIdx; 
					// Same single-int layout as C2LChoiceCharacter; only the ID differs.
					Nettention.Proud.Marshaler.Read(msg, out characterIdx);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=characterIdx.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)4005,"C2LRemoveCharacter",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "C2LRemoveCharacter";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					bool ret = C2LRemoveCharacter(
					pa.RemoteHostID,
					rmiContext,
					characterIdx);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("C2LRemoveCharacter");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "C2LRemoveCharacter";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			case (Nettention.Proud.RmiID)4006:
				{
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					SyncClient.ACharacterCreate createInfo; 
					// The whole creation record is read by SyncClient.Marshaler, whose layout must
					// mirror the sender's writer field for field.
					SyncClient.Marshaler.Read(msg, out createInfo);
					this.core.PostCheckReadMessage(msg, "");

					if ( enableNotifyCallFromStub )
					{
						System.String str = "";
						str+=createInfo.ToString() + ",";
						NotifyCallFromStub((Nettention.Proud.RmiID)4006,"C2LCreateCharacter",str); 
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
						bs.rmiID = rmiID;
						bs.rmiName = "C2LCreateCharacter";
						bs.hostID = pa.RemoteHostID;
						bs.hostTag = hostTag;
						this.BeforeRmiInvocation(bs); 
					}
					long profiler_rmiStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

					bool ret = C2LCreateCharacter(
					pa.RemoteHostID,
					rmiContext,
					createInfo);
					if( !ret )
					{
						// If callee didn't implement this RMI, notifies to user.
						this.core.ShowNotImplementedRmiWarning("C2LCreateCharacter");
					}

					if(enableStubProfiling)
					{
						Nettention.Proud.AfterRmiSummary afs = new Nettention.Proud.AfterRmiSummary();
						afs.rmiID = rmiID;
						afs.rmiName = "C2LCreateCharacter";
						afs.hostID = pa.RemoteHostID;
						afs.hostTag = hostTag;
						afs.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - profiler_rmiStartTime;
						this.AfterRmiInvocation(afs); 
					}
				}
				return true;
			}

			// Unknown IDs fall through to here. Restoring the offset lets another stub read the
			// same message again from its ID.
			msg.ReadOffset = msg_offset;
			return false;
		}

		/// Returns RMI ID list of all RMIs.
		public override Nettention.Proud.RmiID[] GetRmiIDList
		{
			get 
			{
				return Common.RmiIDList;
			}
		}
	}
}
