// Stand-in for Nettention.Proud (ProudNet): ids, Message byte buffer and the Marshaler of the primitives.
using System;
using System.Collections.Generic;
using System.Text;

namespace Nettention.Proud
{
	/// <summary>
	/// Holds one RMI's bytes in a growing list: writes append, and reads take bytes from ReadOffset
	/// onward, each Read returning false and a default value when too few bytes remain. A string is
	/// written as a 4-byte length and then its UTF-8 bytes, and when its body falls short,
	/// ReadOffset goes back to before the length.
	/// </summary>
	public enum RmiID : ushort
	{
		RmiID_None = 0,
	}

	public enum HostID
	{
		HostID_None = 0,
		HostID_Server = 1,
	}

	public enum EncryptMode
	{
		EM_None = 0,
	}

	public enum CompressMode
	{
		CM_None = 0,
	}

	public enum ErrorType
	{
		ErrorType_Ok = 0,
		ErrorType_TCPConnectFailure,
		ErrorType_DisconnectFromRemote,
	}

	public class ErrorInfo
	{
		public ErrorType errorType;

		public ErrorInfo(ErrorType _type)
		{
			errorType = _type;
		}
	}

	// Bytes handed along with join/leave events.
	public class ByteArray : List<byte>
	{
	}

	// Protocol version id (the stand-in does not check it).
	public class Guid
	{
		public Guid(string _text)
		{
		}
	}

	// Byte buffer of one RMI: written by a proxy, read by a stub.
	public class Message
	{
		private List<byte> m_Buffer = new List<byte>();

		public bool SimplePacketMode { get; set; }
		public int ReadOffset { get; set; }
		public int Length { get { return m_Buffer.Count; } }

		public Message()
		{
		}

		public Message(byte[] _data)
		{
			m_Buffer.AddRange(_data);
		}

		public byte[] ToArray()
		{
			return m_Buffer.ToArray();
		}

		public void WriteBytes(byte[] _data)
		{
			m_Buffer.AddRange(_data);
		}

		// Next _count bytes, or null (offset unchanged) when the buffer is short.
		public byte[] ReadBytes(int _count)
		{
			if (_count < 0 || ReadOffset + _count > m_Buffer.Count)
			{
				return null;
			}
			byte[] data = m_Buffer.GetRange(ReadOffset, _count).ToArray();
			ReadOffset += _count;
			return data;
		}

		public void Write(RmiID _id)
		{
			WriteBytes(BitConverter.GetBytes((ushort)_id));
		}

		public bool Read(out RmiID _id)
		{
			byte[] data = ReadBytes(2);
			_id = data == null ? RmiID.RmiID_None : (RmiID)BitConverter.ToUInt16(data, 0);
			return data != null;
		}
	}

	// Writes and reads the primitive values of a message (little-endian; strings as UTF-8 with a byte count).
	public static class Marshaler
	{
		public static void Write(Message _msg, int _v) { _msg.WriteBytes(BitConverter.GetBytes(_v)); }
		public static void Write(Message _msg, long _v) { _msg.WriteBytes(BitConverter.GetBytes(_v)); }
		public static void Write(Message _msg, bool _v) { _msg.WriteBytes(BitConverter.GetBytes(_v)); }
		public static void Write(Message _msg, float _v) { _msg.WriteBytes(BitConverter.GetBytes(_v)); }
		public static void Write(Message _msg, double _v) { _msg.WriteBytes(BitConverter.GetBytes(_v)); }

		public static void Write(Message _msg, string _v)
		{
			byte[] data = Encoding.UTF8.GetBytes(_v ?? "");
			Write(_msg, data.Length);
			_msg.WriteBytes(data);
		}

		public static bool Read(Message _msg, out int _v)
		{
			byte[] data = _msg.ReadBytes(4);
			_v = data == null ? 0 : BitConverter.ToInt32(data, 0);
			return data != null;
		}

		public static bool Read(Message _msg, out long _v)
		{
			byte[] data = _msg.ReadBytes(8);
			_v = data == null ? 0 : BitConverter.ToInt64(data, 0);
			return data != null;
		}

		public static bool Read(Message _msg, out bool _v)
		{
			byte[] data = _msg.ReadBytes(1);
			_v = data != null && BitConverter.ToBoolean(data, 0);
			return data != null;
		}

		public static bool Read(Message _msg, out float _v)
		{
			byte[] data = _msg.ReadBytes(4);
			_v = data == null ? 0f : BitConverter.ToSingle(data, 0);
			return data != null;
		}

		public static bool Read(Message _msg, out double _v)
		{
			byte[] data = _msg.ReadBytes(8);
			_v = data == null ? 0.0 : BitConverter.ToDouble(data, 0);
			return data != null;
		}

		public static bool Read(Message _msg, out string _v)
		{
			_v = "";
			int offset = _msg.ReadOffset;
			int count;
			if (!Read(_msg, out count))
			{
				return false;
			}
			byte[] data = _msg.ReadBytes(count);
			if (data == null)
			{
				_msg.ReadOffset = offset;
				return false;
			}
			_v = Encoding.UTF8.GetString(data);
			return true;
		}
	}
}
