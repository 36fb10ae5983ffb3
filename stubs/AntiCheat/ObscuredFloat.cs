// Stand-in for the anti-cheat kit's ObscuredFloat (CodeStage.AntiCheat.ObscuredTypes): a float whose
// bits are held in memory XORed with a random key, converting to and from float both ways.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredFloat : IEquatable<ObscuredFloat>
	{
		readonly int m_key, m_hidden;

		ObscuredFloat(float value)
		{
			m_key = Random.Shared.Next();
			m_hidden = BitConverter.SingleToInt32Bits(value) ^ m_key;
		}

		float Value { get { return BitConverter.Int32BitsToSingle(m_hidden ^ m_key); } }

		public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
		public static implicit operator float(ObscuredFloat value) { return value.Value; }

		public bool Equals(ObscuredFloat other) { return Value.Equals(other.Value); }
		public override bool Equals(object obj) { return obj is ObscuredFloat o && Equals(o); }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override string ToString() { return Value.ToString(); }
		public string ToString(string format) { return Value.ToString(format); }
	}
}
