// Stand-in for Nettention.Proud (ProudNet): the RMI proxy/stub bases and what they pass around.
using System;
using System.Diagnostics;

namespace Nettention.Proud
{
	public class RmiContext
	{
		/// <summary>
		/// ReliableSend is a plain default context with no reliability or priority setting, unlike
		/// ProudNet's preset of the same name.
		/// </summary>
		public static RmiContext ReliableSend = new RmiContext();

		public HostID sentFrom = HostID.HostID_None;
		public bool relayed;
		public object hostTag;
		public EncryptMode encryptMode = EncryptMode.EM_None;
		public CompressMode compressMode = CompressMode.CM_None;
	}

	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}

	public class ReceivedMessage
	{
		public HostID RemoteHostID { get; set; }
		public bool IsRelayed { get; set; }
		public EncryptMode EncryptMode { get; set; }
		public CompressMode CompressMode { get; set; }
		public Message ReadOnlyMessage { get; set; }
	}

	public static class PreciseCurrentTime
	{
		private static Stopwatch s_Watch = Stopwatch.StartNew();

		public static long GetTimeMs()
		{
			return s_Watch.ElapsedMilliseconds;
		}
	}

	// What proxies and stubs are attached to (NetClient, NetServer).
	public interface IRmiHost
	{
		bool IsSimplePacketMode();
		void PostCheckReadMessage(Message msg, string rmiName);
		void ShowNotImplementedRmiWarning(string rmiName);
		bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);
	}

	public abstract class RmiProxy
	{
		public IRmiHost core;

		public abstract RmiID[] GetRmiIDList();

		protected bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			return core.Send(remotes, rmiContext, msg);
		}
	}

	public abstract class RmiStub
	{
		public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);
		public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);

		public IRmiHost core;
		public bool enableStubProfiling;
		public bool enableNotifyCallFromStub;

		public abstract RmiID[] GetRmiIDList { get; }

		public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);

		public virtual void NotifyCallFromStub(RmiID rmiID, string rmiName, string paramString)
		{
			Console.WriteLine("RMI " + (int)rmiID + " " + rmiName + "(" + paramString + ")");
		}

		public void ShowUnknownHostIDWarning(HostID remoteHostID)
		{
			Console.Error.WriteLine("ProudNet: message from unknown host " + (int)remoteHostID);
		}
	}

	// Common part of NetClient and NetServer: attached proxies/stubs and dispatch of received messages.
	public abstract class RmiHostBase : IRmiHost
	{
		protected System.Collections.Generic.List<RmiStub> m_Stubs = new System.Collections.Generic.List<RmiStub>();

		public void AttachProxy(RmiProxy proxy)
		{
			proxy.core = this;
		}

		public void AttachStub(RmiStub stub)
		{
			stub.core = this;
			m_Stubs.Add(stub);
		}

		public bool IsSimplePacketMode()
		{
			// Fixed false here, whereas ProudNet reports whether the host was started in simple
			// packet mode.
			return false;
		}

		public void PostCheckReadMessage(Message msg, string rmiName)
		{
			if (msg.ReadOffset != msg.Length)
			{
				Console.Error.WriteLine("ProudNet: " + rmiName + " left " + (msg.Length - msg.ReadOffset) + " bytes unread");
			}
		}

		public void ShowNotImplementedRmiWarning(string rmiName)
		{
			Console.Error.WriteLine("ProudNet: RMI " + rmiName + " is not implemented by its stub");
		}

		public abstract bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);

		// Hands one received message to the attached stubs; the first that takes it wins.
		protected void Dispatch(HostID _from, byte[] _data)
		{
			foreach (RmiStub stub in m_Stubs)
			{
				ReceivedMessage pa = new ReceivedMessage();
				pa.RemoteHostID = _from;
				pa.ReadOnlyMessage = new Message(_data);
				// Each stub gets only the sender's id. Relayed, encryption and compression keep
				// their defaults and hostTag is null, whereas ProudNet fills these from the
				// received packet.
				if (stub.ProcessReceivedMessage(pa, null))
				{
					return;
				}
			}
			Message msg = new Message(_data);
			RmiID id;
			msg.Read(out id);
			Console.Error.WriteLine("ProudNet: no stub takes RMI " + (int)id + " from host " + (int)_from);
		}
	}
}
