// Stand-in for Nettention.Proud (ProudNet): NetServer over TCP, the counterpart of NetClient.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	/// <summary>
	/// Accepts TCP clients on a background thread, gives each the next host id after the server's,
	/// and reads its frames on a thread of its own. Joins, arriving messages and leaves are queued
	/// and run only when FrameMove is called, so handlers and stubs run on the caller's thread.
	/// </summary>
	public class NetClientInfo
	{
		public HostID hostID;
		public IPEndPoint tcpAddrFromServer;
	}

	public class NetServer : RmiHostBase
	{
		public delegate void ClientJoinDelegate(NetClientInfo clientInfo);
		public delegate void ClientLeaveDelegate(NetClientInfo clientInfo, ErrorInfo errorInfo, ByteArray comment);

		public ClientJoinDelegate ClientJoinHandler;
		public ClientLeaveDelegate ClientLeaveHandler;

		private TcpListener m_Listener;
		private int m_NextHostID = (int)HostID.HostID_Server + 1;
		private ConcurrentDictionary<HostID, TcpClient> m_Clients = new ConcurrentDictionary<HostID, TcpClient>();
		private ConcurrentQueue<Action> m_Events = new ConcurrentQueue<Action>();

		// The port listened on (the one chosen by the system when Start was given 0).
		public int Port { get; private set; }

		public void Start(string _ip, int _port)
		{
			m_Listener = new TcpListener(IPAddress.Parse(_ip), _port);
			m_Listener.Start();
			Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
			Thread thread = new Thread(AcceptLoop);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			if (m_Listener != null)
			{
				m_Listener.Stop();
				m_Listener = null;
			}
			foreach (TcpClient tcp in m_Clients.Values)
			{
				tcp.Close();
			}
			m_Clients.Clear();
		}

		private void AcceptLoop()
		{
			TcpListener listener = m_Listener;
			while (true)
			{
				TcpClient tcp;
				try
				{
					tcp = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				tcp.NoDelay = true;
				NetworkStream stream = tcp.GetStream();
				NetClientInfo info = new NetClientInfo();
				info.hostID = (HostID)(Interlocked.Increment(ref m_NextHostID) - 1);
				info.tcpAddrFromServer = (IPEndPoint)tcp.Client.RemoteEndPoint;
				m_Clients[info.hostID] = tcp;
				m_Events.Enqueue(() => ClientJoinHandler?.Invoke(info));
				Thread reader = new Thread(() => ReadLoop(info, tcp, stream));
				reader.IsBackground = true;
				reader.Start();
			}
		}

		private void ReadLoop(NetClientInfo _info, TcpClient _tcp, NetworkStream _stream)
		{
			while (true)
			{
				byte[] data = NetFrame.Read(_stream);
				if (data == null)
				{
					break;
				}
				m_Events.Enqueue(() => Dispatch(_info.hostID, data));
			}
			TcpClient removed;
			if (m_Clients.TryRemove(_info.hostID, out removed))
			{
				_tcp.Close();
				m_Events.Enqueue(() => ClientLeaveHandler?.Invoke(_info, new ErrorInfo(ErrorType.ErrorType_DisconnectFromRemote), new ByteArray()));
			}
		}

		// Runs the join/leave handlers and the stubs for everything that arrived since the last call.
		public void FrameMove()
		{
			Action action;
			while (m_Events.TryDequeue(out action))
			{
				action();
			}
		}

		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			byte[] data = msg.ToArray();
			bool all = true;
			foreach (HostID remote in remotes)
			{
				TcpClient tcp;
				if (!m_Clients.TryGetValue(remote, out tcp))
				{
					all = false;
					continue;
				}
				try
				{
					NetFrame.Write(tcp.GetStream(), data);
				}
				catch (Exception)
				{
					all = false;
				}
			}
			return all;
		}
	}
}
