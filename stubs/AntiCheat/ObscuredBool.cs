// Stand-in for the anti-cheat kit's ObscuredBool (CodeStage.AntiCheat.ObscuredTypes): a bool held in
// memory XORed with a random key, converting to and from bool both ways.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredBool : System.IEquatable<ObscuredBool>
	{
		readonly int m_key, m_hidden;

		ObscuredBool(bool value)
		{
			m_key = System.Random.Shared.Next();
			m_hidden = (value ? 1 : 0) ^ m_key;
		}

		bool Value { get { return (m_hidden ^ m_key) != 0; } }

		public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
		public static implicit operator bool(ObscuredBool value) { return value.Value; }

		public bool Equals(ObscuredBool other) { return Value == other.Value; }
		public override bool Equals(object obj) { return obj is ObscuredBool o && Equals(o); }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override string ToString() { return Value.ToString(); }
	}
}
