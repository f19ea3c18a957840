// Stand-in for Nettention.Proud (ProudNet): NetClient over TCP with length-prefixed messages.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetConnectionParam
	{
		public string serverIP;
		public ushort serverPort;
		public bool enableAutoConnectionRecovery;
		public Guid protocolVersion;
	}

	// A frame is a 4-byte little-endian length followed by the message bytes.
	public static class NetFrame
	{
		public static void Write(Stream _stream, byte[] _data)
		{
			byte[] frame = new byte[4 + _data.Length];
			BitConverter.GetBytes(_data.Length).CopyTo(frame, 0);
			_data.CopyTo(frame, 4);
			lock (_stream)
			{
				_stream.Write(frame, 0, frame.Length);
				_stream.Flush();
			}
		}

		// The next frame, or null when the connection is closed.
		public static byte[] Read(Stream _stream)
		{
			byte[] head = ReadExactly(_stream, 4);
			if (head == null)
			{
				return null;
			}
			return ReadExactly(_stream, BitConverter.ToInt32(head, 0));
		}

		private static byte[] ReadExactly(Stream _stream, int _count)
		{
			byte[] data = new byte[_count];
			int done = 0;
			while (done < _count)
			{
				int n;
				try
				{
					n = _stream.Read(data, done, _count - done);
				}
				catch (IOException)
				{
					return null;
				}
				catch (ObjectDisposedException)
				{
					return null;
				}
				if (n <= 0)
				{
					return null;
				}
				done += n;
			}
			return data;
		}
	}

	public class NetClient : RmiHostBase
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
		public delegate void LeaveServerDelegate(ErrorInfo info);
		public delegate void P2PMemberJoinDelegate(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField);
		public delegate void P2PMemberLeaveDelegate(HostID memberHostID, HostID groupHostID, int memberCount);
		public delegate void ErrorDelegate(ErrorInfo errorInfo);
		public delegate void ServerOfflineDelegate(ErrorInfo errorInfo);
		public delegate void ServerOnlineDelegate();
		public delegate void ExceptionDelegate(Exception e);

		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public LeaveServerDelegate LeaveServerHandler;
		/// <summary>
		/// This stub never raises P2PMemberJoinHandler or P2PMemberLeaveHandler, unlike ProudNet,
		/// which calls them as peers join or leave a P2P group the client belongs to.
		/// </summary>
		public P2PMemberJoinDelegate P2PMemberJoinHandler;
		public P2PMemberLeaveDelegate P2PMemberLeaveHandler;
		public ErrorDelegate ErrorHandler;
		public ServerOfflineDelegate ServerOfflineHandler;
		public ServerOnlineDelegate ServerOnlineHandler;
		public ExceptionDelegate ExceptionHandler;

		private TcpClient m_Tcp;
		private NetworkStream m_Stream;
		private volatile bool m_Closed;
		// Events from the connect/reader thread, run by FrameMove on the caller's thread.
		private ConcurrentQueue<Action> m_Events = new ConcurrentQueue<Action>();

		// Starts connecting; JoinServerCompleteHandler tells the result in a later FrameMove.
		public bool Connect(NetConnectionParam param)
		{
			if (m_Tcp != null)
			{
				return false;
			}
			m_Closed = false;
			m_Tcp = new TcpClient();
			TcpClient tcp = m_Tcp;
			// Only the address and port are used here; protocolVersion is never checked and
			// enableAutoConnectionRecovery is ignored, unlike ProudNet, which rejects a client
			// whose protocol version differs from the server's and, with recovery enabled, tries
			// to restore a dropped connection.
			Thread thread = new Thread(() => Run(tcp, param.serverIP, param.serverPort));
			thread.IsBackground = true;
			thread.Start();
			return true;
		}

		private void Run(TcpClient _tcp, string _ip, int _port)
		{
			NetworkStream stream;
			try
			{
				_tcp.Connect(_ip, _port);
				_tcp.NoDelay = true;
				stream = _tcp.GetStream();
			}
			catch (Exception)
			{
				if (!m_Closed)
				{
					ErrorInfo fail = new ErrorInfo(ErrorType.ErrorType_TCPConnectFailure);
					m_Events.Enqueue(() => JoinServerCompleteHandler?.Invoke(fail, new ByteArray()));
				}
				return;
			}
			m_Stream = stream;
			m_Events.Enqueue(() => JoinServerCompleteHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_Ok), new ByteArray()));
			while (true)
			{
				byte[] data = NetFrame.Read(stream);
				if (data == null)
				{
					break;
				}
				m_Events.Enqueue(() => Dispatch(HostID.HostID_Server, data));
			}
			if (!m_Closed)
			{
				m_Events.Enqueue(() => LeaveServerHandler?.Invoke(new ErrorInfo(ErrorType.ErrorType_DisconnectFromRemote)));
			}
		}

		// Runs the handlers and stubs for everything that arrived since the last call.
		public void FrameMove()
		{
			Action action;
			while (!m_Closed && m_Events.TryDequeue(out action))
			{
				action();
			}
		}

		public void Disconnect()
		{
			m_Closed = true;
			if (m_Tcp != null)
			{
				m_Tcp.Close();
				m_Tcp = null;
			}
			m_Stream = null;
		}

		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			NetworkStream stream = m_Stream;
			if (m_Closed || stream == null)
			{
				return false;
			}
			try
			{
				NetFrame.Write(stream, msg.ToArray());
			}
			catch (Exception)
			{
				ErrorInfo error = new ErrorInfo(ErrorType.ErrorType_DisconnectFromRemote);
				m_Events.Enqueue(() => ErrorHandler?.Invoke(error));
				return false;
			}
			return true;
		}
	}
}
