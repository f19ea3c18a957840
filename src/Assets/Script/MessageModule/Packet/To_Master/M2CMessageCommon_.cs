/*
 * Decodes incoming remote calls with IDs 21005, 21006 and 21007 and hands their arguments to
 * delegate fields that the application assigns. ProcessReceivedMessage reads the RMI ID first. For
 * a known ID it builds an RmiContext from the received message, reads each argument in the
 * declared order, runs the optional notify and profiling hooks, and invokes the matching delegate.
 * For a failed ID read or an unknown ID it restores the read offset and returns false.
 * GetRmiIDList reports the same three IDs through Common.RmiIDList.
 */
using System;

using System.Collections.Generic;

using Nettention.Proud;

namespace MessageM2C
{
	/// <summary>
	/// RmiIDList repeats the three constants as literals, and the switch in ProcessReceivedMessage
	/// repeats them again. Adding or renumbering a call means updating the constant, the list entry
	/// and the case together.
	/// </summary>
	class Common
	{
		// RMI ID: M2C(Master To Client)
		public const RmiID M2CMyClientIn = (RmiID)21005;
		public const RmiID M2CChatMessage = (RmiID)21006;
		public const RmiID M2CChatLog = (RmiID)21007;

		public static RmiID[] RmiIDList = {
			(RmiID)21005,
			(RmiID)21006,
			(RmiID)21007,
		};	// array of RMI IDs
	}

	class Stub : RmiStub
	{
		// declaration of name of RMI functions
		const string RmiName_M2CMyClientIn = "M2CMyClientIn";
		const string RmiName_M2CChatMessage = "M2CChatMessage";
		const string RmiName_M2CChatLog = "M2CChatLog";
		const string RmiName_First = "First";

		/// <summary>
		/// The profiling hooks start as empty delegates, so Invoke can be called without a null
		/// check unless someone assigns null.
		/// </summary>
		public AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary) {  };
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary) {  };
		public delegate bool M2CMyClientInDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
		public delegate bool M2CChatMessageDelegate(HostID remote,RmiContext rmiContext,int chatKind,SyncClient.Uuid sendUuid,string sendName,string message,List<SyncClient.AItem> addItem);
		public delegate bool M2CChatLogDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int logType,int logIdx,string logMessage);
		/// <summary>
		/// Each default handler returns false, and a false result makes the stub log a
		/// not-implemented warning. A handler assigned here should return true once it has handled
		/// the call.
		/// </summary>
		public M2CMyClientInDelegate M2CMyClientIn = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
		public M2CChatMessageDelegate M2CChatMessage = delegate(HostID remote,RmiContext rmiContext,int chatKind,SyncClient.Uuid sendUuid,string sendName,string message,List<SyncClient.AItem> addItem) { return false; };
		public M2CChatLogDelegate M2CChatLog = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int logType,int logIdx,string logMessage) { return false; };
		/// <summary>
		/// Returns true whenever the ID matches one of the three cases, even if the handler itself
		/// returned false.
		/// </summary>
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			// A HostID_None sender only produces a warning, and decoding still continues.
			if(remote == HostID.HostID_None)
			{
				ShowUnknownHostIDWarning(remote);
			}
			Message __msg = pa.ReadOnlyMessage;
			// The offset is saved so that both failure paths can rewind the message to where it
			// was before the ID read.
			int __readOffsetOriginal = __msg.ReadOffset;
			RmiID rmiID;
			if(!__msg.Read(out rmiID))
			{
				__msg.ReadOffset = __readOffsetOriginal;
				return false;
			}

			switch(rmiID)
			{
			case(RmiID)21005:
			{
				RmiContext rmiContext = new RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				// Arguments must be read in exactly the order the sender wrote them. The Uuid and
				// item-list types go through SyncClient.Marshaler, while ints and strings use the
				// base Marshaler.
				SyncClient.Uuid userID;
				SyncClient.Marshaler.Read(__msg,out userID);
				// PostCheckReadMessage is called only after the last argument has been read.
				core.PostCheckReadMessage(__msg, RmiName_M2CMyClientIn);
				if(enableNotifyCallFromStub)
				{
					// The description lists the arguments, each followed by a comma. For example,
					// one userID produces its text plus ",".
					string desc = String.Empty;
					desc += Convert.ToString(userID) + ",";
					NotifyCallFromStub((RmiID)21005, RmiName_M2CMyClientIn, desc);
				}
				if(enableStubProfiling)
				{
					BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
					beforeRmiSummary.rmiID = (RmiID)21005;
					beforeRmiSummary.rmiName = RmiName_M2CMyClientIn;
					beforeRmiSummary.hostID = remote;
					beforeRmiSummary.hostTag = hostTag;
					BeforeRmiInvocation.Invoke(beforeRmiSummary);
				}
				// The timer starts just before the handler call, so elapsedTime covers the handler
				// and any warning it triggers. For example, a start of 1000 ms and an end of 1012
				// ms gives 12.
				long __stopWatch = PreciseCurrentTime.GetTimeMs();
				bool __result = M2CMyClientIn.Invoke(remote,rmiContext,userID);
				if(!__result)
				{
					core.ShowNotImplementedRmiWarning(RmiName_M2CMyClientIn);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
					afterRmiSummary.rmiID = (RmiID)21005;
					afterRmiSummary.rmiName = RmiName_M2CMyClientIn;
					afterRmiSummary.hostID = remote;
					afterRmiSummary.hostTag = hostTag;
					afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
					AfterRmiInvocation.Invoke(afterRmiSummary);
				}
			}
			break;
			case(RmiID)21006:
			{
				RmiContext rmiContext = new RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				// The read order here is chatKind, sendUuid, sendName, message, addItem.
				// Reordering these reads would misalign every later field.
				int chatKind;
				Marshaler.Read(__msg,out chatKind);
				SyncClient.Uuid sendUuid;
				SyncClient.Marshaler.Read(__msg,out sendUuid);
				string sendName;
				Marshaler.Read(__msg,out sendName);
				string message;
				Marshaler.Read(__msg,out message);
				List<SyncClient.AItem> addItem;
				SyncClient.Marshaler.Read(__msg,out addItem);
				core.PostCheckReadMessage(__msg, RmiName_M2CChatMessage);
				if(enableNotifyCallFromStub)
				{
					string desc = String.Empty;
					desc += Convert.ToString(chatKind) + ",";
					desc += Convert.ToString(sendUuid) + ",";
					desc += Convert.ToString(sendName) + ",";
					desc += Convert.ToString(message) + ",";
					// Convert.ToString on a List yields its type name, not its items.
					desc += Convert.ToString(addItem) + ",";
					NotifyCallFromStub((RmiID)21006, RmiName_M2CChatMessage, desc);
				}
				if(enableStubProfiling)
				{
					BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
					beforeRmiSummary.rmiID = (RmiID)21006;
					beforeRmiSummary.rmiName = RmiName_M2CChatMessage;
					beforeRmiSummary.hostID = remote;
					beforeRmiSummary.hostTag = hostTag;
					BeforeRmiInvocation.Invoke(beforeRmiSummary);
				}
				long __stopWatch = PreciseCurrentTime.GetTimeMs();
				bool __result = M2CChatMessage.Invoke(remote,rmiContext,chatKind,sendUuid,sendName,message,addItem);
				if(!__result)
				{
					core.ShowNotImplementedRmiWarning(RmiName_M2CChatMessage);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
					afterRmiSummary.rmiID = (RmiID)21006;
					afterRmiSummary.rmiName = RmiName_M2CChatMessage;
					afterRmiSummary.hostID = remote;
					afterRmiSummary.hostTag = hostTag;
					afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
					AfterRmiInvocation.Invoke(afterRmiSummary);
				}
			}
			break;
			case(RmiID)21007:
			{
				RmiContext rmiContext = new RmiContext();
				rmiContext.sentFrom = pa.RemoteHostID;
				rmiContext.relayed = pa.IsRelayed;
				rmiContext.hostTag = hostTag;
				rmiContext.encryptMode = pa.EncryptMode;
				rmiContext.compressMode = pa.CompressMode;
				// The read order here is userID, logType, logIdx, logMessage, matching the
				// M2CChatLog delegate parameters.
				SyncClient.Uuid userID;
				SyncClient.Marshaler.Read(__msg,out userID);
				int logType;
				Marshaler.Read(__msg,out logType);
				int logIdx;
				Marshaler.Read(__msg,out logIdx);
				string logMessage;
				Marshaler.Read(__msg,out logMessage);
				core.PostCheckReadMessage(__msg, RmiName_M2CChatLog);
				if(enableNotifyCallFromStub)
				{
					string desc = String.Empty;
					desc += Convert.ToString(userID) + ",";
					desc += Convert.ToString(logType) + ",";
					desc += Convert.ToString(logIdx) + ",";
					desc += Convert.ToString(logMessage) + ",";
					NotifyCallFromStub((RmiID)21007, RmiName_M2CChatLog, desc);
				}
				if(enableStubProfiling)
				{
					BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
					beforeRmiSummary.rmiID = (RmiID)21007;
					beforeRmiSummary.rmiName = RmiName_M2CChatLog;
					beforeRmiSummary.hostID = remote;
					beforeRmiSummary.hostTag = hostTag;
					BeforeRmiInvocation.Invoke(beforeRmiSummary);
				}
				long __stopWatch = PreciseCurrentTime.GetTimeMs();
				bool __result = M2CChatLog.Invoke(remote,rmiContext,userID,logType,logIdx,logMessage);
				if(!__result)
				{
					core.ShowNotImplementedRmiWarning(RmiName_M2CChatLog);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
					afterRmiSummary.rmiID = (RmiID)21007;
					afterRmiSummary.rmiName = RmiName_M2CChatLog;
					afterRmiSummary.hostID = remote;
					afterRmiSummary.hostTag = hostTag;
					afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
					AfterRmiInvocation.Invoke(afterRmiSummary);
				}
			}
			break;
			// For an unrecognised ID, the offset is rewound so the ID is left unread, and false
			// reports that this stub did not handle the message.
			default:
				__msg.ReadOffset = __readOffsetOriginal;
				return false;
			}
			return true;
		}
		/// <summary>
		/// This returns the shared static array itself, so any change to its contents affects every
		/// Stub instance.
		/// </summary>
		public override RmiID[] GetRmiIDList
		{
			get
			{
				return Common.RmiIDList;
			}
		}
	}
}
