// Stand-in for the anti-cheat kit's ObscuredDouble (CodeStage.AntiCheat.ObscuredTypes): a double whose
// bits are held in memory XORed with a random key, converting to and from double both ways.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredDouble : IEquatable<ObscuredDouble>
	{
		readonly long m_key, m_hidden;

		ObscuredDouble(double value)
		{
			m_key = Random.Shared.NextInt64();
			m_hidden = BitConverter.DoubleToInt64Bits(value) ^ m_key;
		}

		double Value { get { return BitConverter.Int64BitsToDouble(m_hidden ^ m_key); } }

		public static implicit operator ObscuredDouble(double value) { return new ObscuredDouble(value); }
		public static implicit operator double(ObscuredDouble value) { return value.Value; }

		public bool Equals(ObscuredDouble other) { return Value.Equals(other.Value); }
		public override bool Equals(object obj) { return obj is ObscuredDouble o && Equals(o); }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override string ToString() { return Value.ToString(); }
		public string ToString(string format) { return Value.ToString(format); }
	}
}
