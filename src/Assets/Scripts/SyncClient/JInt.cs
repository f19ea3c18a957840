/*
 * Stores each fixed-point value XORed with one process-wide mask; every read and write goes
 * through GetRealValue and SetRealValue, and all operators and comparisons act on the unmasked
 * values.
 */
namespace SyncClient
{
	// Anti-cheat fixed-point number: the real value times SCALE, kept masked in memory.
	public class JInt
	{
		public const long SCALE = 10000L;

		/// <summary>
		/// Taken from the clock once per process, so the same number is masked differently in each
		/// run.
		/// </summary>
		private static long s_Mask = System.DateTime.Now.Ticks & 0x7fffffffffffL;

		/// <summary>
		/// Mask XOR mask is 0, so new JInt() reads as 0.
		/// </summary>
		private long m_Masked = s_Mask;

		public JInt()
		{
		}

		// _isReal: _value is already the fixed-point value (real value * SCALE); otherwise a whole number.
		public JInt(long _value, bool _isReal)
		{
			// new JInt(7, false) stores 70000, while new JInt(7, true) stores 7, that is 0.0007.
			SetRealValue(_isReal ? _value : _value * SCALE);
		}

		public static JInt NEW()
		{
			return new JInt();
		}

		public long GetRealValue()
		{
			return m_Masked ^ s_Mask;
		}

		public void SetRealValue(long _value)
		{
			m_Masked = _value ^ s_Mask;
		}

		// Whole part.
		public long GetLeftValue()
		{
			// Integer division truncates toward zero: 2.5 gives 2 and -2.5 gives -2.
			return GetRealValue() / SCALE;
		}

		public void SetValue(int _value)
		{
			SetRealValue(_value * SCALE);
		}

		public float GetFloat()
		{
			return (float)GetRealValue() / SCALE;
		}

		public double GetDouble()
		{
			return (double)GetRealValue() / SCALE;
		}

		public static JInt operator +(JInt _a, JInt _b) { return new JInt(_a.GetRealValue() + _b.GetRealValue(), true); }
		public static JInt operator -(JInt _a, JInt _b) { return new JInt(_a.GetRealValue() - _b.GetRealValue(), true); }
		/// <summary>
		/// The product carries SCALE twice, so one is divided out: 2.5 * 4 is 25000 * 40000 / 10000
		/// = 100000, that is 10.
		/// </summary>
		public static JInt operator *(JInt _a, JInt _b) { return new JInt(_a.GetRealValue() * _b.GetRealValue() / SCALE, true); }
		/// <summary>
		/// SCALE is multiplied in first to keep the fraction: 10 / 4 is 100000 * 10000 / 40000 =
		/// 25000, that is 2.5; a zero divisor throws DivideByZeroException.
		/// </summary>
		public static JInt operator /(JInt _a, JInt _b) { return new JInt(_a.GetRealValue() * SCALE / _b.GetRealValue(), true); }
		public static bool operator >(JInt _a, JInt _b) { return _a.GetRealValue() > _b.GetRealValue(); }
		public static bool operator <(JInt _a, JInt _b) { return _a.GetRealValue() < _b.GetRealValue(); }

		public static bool operator ==(JInt _a, JInt _b)
		{
			// Two nulls compare equal and a null never equals a JInt; otherwise the unmasked
			// values decide.
			if (ReferenceEquals(_a, null) || ReferenceEquals(_b, null))
			{
				return ReferenceEquals(_a, _b);
			}
			return _a.GetRealValue() == _b.GetRealValue();
		}

		public static bool operator !=(JInt _a, JInt _b)
		{
			return !(_a == _b);
		}

		public override bool Equals(object _obj)
		{
			return this == (_obj as JInt);
		}

		public override int GetHashCode()
		{
			// Hashes the unmasked value, matching ==, so equal numbers hash alike.
			return GetRealValue().GetHashCode();
		}

		public override string ToString()
		{
			return GetDouble().ToString();
		}
	}
}
