/*
 * Holds a 128-bit id in GUID-style parts and gives it value equality: two Uuids are equal when all
 * four parts match, with Data4 compared byte by byte, and two nulls are equal.
 */
namespace SyncClient
{
	// 128-bit id of a character or object, laid out like a GUID.
	public class Uuid
	{
		public uint Data1;
		public ushort Data2;
		public ushort Data3;
		public byte[] Data4 = new byte[8];

		public static bool operator ==(Uuid _a, Uuid _b)
		{
			if (ReferenceEquals(_a, null) || ReferenceEquals(_b, null))
			{
				return ReferenceEquals(_a, _b);
			}
			return _a.Data1 == _b.Data1 && _a.Data2 == _b.Data2 && _a.Data3 == _b.Data3 && System.Linq.Enumerable.SequenceEqual(_a.Data4, _b.Data4);
		}

		public static bool operator !=(Uuid _a, Uuid _b)
		{
			return !(_a == _b);
		}

		public override bool Equals(object _obj)
		{
			return this == (_obj as Uuid);
		}

		public override int GetHashCode()
		{
			return this.GetJHash();
		}

		public override string ToString()
		{
			// Prints the parts as hex, so Data1 of 1 gives 00000001, with Data4's bytes run
			// together in lower case.
			return string.Format("{0:x8}-{1:x4}-{2:x4}-{3}", Data1, Data2, Data3, System.BitConverter.ToString(Data4).Replace("-", "").ToLower());
		}
	}
}
