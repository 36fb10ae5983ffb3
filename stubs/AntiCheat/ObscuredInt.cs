// Stand-in for the anti-cheat kit's ObscuredInt (CodeStage.AntiCheat.ObscuredTypes): an int held in
// memory XORed with a random key, converting to and from int both ways.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt : System.IEquatable<ObscuredInt>
	{
		readonly int m_key, m_hidden;

		ObscuredInt(int value)
		{
			m_key = System.Random.Shared.Next();
			m_hidden = value ^ m_key;
		}

		int Value { get { return m_hidden ^ m_key; } }

		public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
		public static implicit operator int(ObscuredInt value) { return value.Value; }

		public bool Equals(ObscuredInt other) { return Value == other.Value; }
		public override bool Equals(object obj) { return obj is ObscuredInt o && Equals(o); }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override string ToString() { return Value.ToString(); }
		public string ToString(string format) { return Value.ToString(format); }
	}
}
