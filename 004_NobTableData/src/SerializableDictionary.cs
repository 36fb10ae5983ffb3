using System;
using System.Collections.Generic;
using UnityEngine;

namespace SerializableCollections
{
	/// <summary>
	/// A dictionary that Unity's serializer can store: the pairs are kept as two parallel lists and
	/// the dictionary is rebuilt from them after loading.
	/// </summary>
	[Serializable]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
	{
		[SerializeField]
		List<TKey> keys = new List<TKey>();
		[SerializeField]
		List<TValue> values = new List<TValue>();

		public void OnBeforeSerialize()
		{
			keys.Clear();
			values.Clear();
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				keys.Add(pair.Key);
				values.Add(pair.Value);
			}
		}

		public void OnAfterDeserialize()
		{
			Clear();
			for (int i = 0; i < keys.Count; ++i)
			{
				this[keys[i]] = values[i];
			}
		}
	}
}
