// Stand-in for Unity's assets: Resources (prefabs are blank placeholders that the host's prefab table, EngineHost.Prefabs,
// gives their scripts; ScriptableObjects and TextAssets
// are read from JSON/text files in a Resources folder), TextAsset, AssetBundle (a folder or zip of such files, or one JSON file of them),
// AssetBundleManifest, Hash128, Caching, and the serializer behind Instantiate and the JSON assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

		internal static IEnumerable<string> Folders()
		{
			for (DirectoryInfo d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null && EngineHost.ResourceFolders.Count == 0; d = d.Parent)
				foreach (DirectoryInfo part in d.GetDirectories("00*"))
					if (Directory.Exists(Path.Combine(part.FullName, "src")))
						EngineHost.ResourceFolders.AddRange(Directory.GetDirectories(Path.Combine(part.FullName, "src"), "Resources", SearchOption.AllDirectories));
			return EngineHost.ResourceFolders;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(Object))
				systemTypeInstance = EngineHost.AssetFolders.FirstOrDefault(f => path.StartsWith(f.Key)).Value ?? systemTypeInstance;
			string key = systemTypeInstance.FullName + ":" + path;
			if (s_loaded.TryGetValue(key, out Object o) && Object.Alive(o)) return o;
			o = Asset.Make(Asset.Files(Folders().Select(f => Path.Combine(f, path))), Path.GetFileName(path), systemTypeInstance);
			if (o is GameObject prefab && EngineHost.Prefabs.TryGetValue(path, out Action<GameObject> build)) build(prefab);
			if (o != null) s_loaded[key] = o;
			return o;
		}
		/// <summary>
		/// This stub finishes the returned operation at once and releases nothing, whereas Unity's
		/// UnloadUnusedAssets frees unreferenced assets over the following frames and only then
		/// completes.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
	}

	public class TextAsset : Object
	{
		internal byte[] m_bytes = new byte[0];
		public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
		public byte[] bytes { get { return m_bytes; } }
	}

	/// <summary>A bundle is a folder, or a zip file, of asset files (NAME.json / .txt / .bytes), or a JSON file
	/// of asset name → asset JSON; another file is no bundle (null), as in Unity.</summary>
	public class AssetBundle : Object
	{
		string m_path;
		bool m_zip, m_json;

		public static AssetBundle LoadFromFile(string path)
		{
			bool zip = false, json = false;
			if (File.Exists(path))
				try { using (ZipArchive z = ZipFile.OpenRead(path)) zip = true; }
				catch (InvalidDataException)
				{
					if (!(json = File.ReadAllText(path).TrimStart().StartsWith("{"))) { Debug.LogError("Failed to read data for the AssetBundle '" + path + "'."); return null; }
				}
			else if (!Directory.Exists(path)) return null;
			return new AssetBundle { m_path = path, m_zip = zip, m_json = json, name = Path.GetFileName(path) };
		}
		/// <summary>
		/// This stub always returns an empty list, whereas Unity lists the scene paths held by a
		/// scene bundle.
		/// </summary>
		public string[] GetAllScenePaths() { return new string[0]; }
		public string[] GetAllAssetNames() { return Files().Select(f => Path.GetFileNameWithoutExtension(f.Key)).Distinct().ToArray(); }
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public Object LoadAsset(string name, Type type)
		{
			return Asset.Make(Files().Where(f => string.Equals(Path.GetFileNameWithoutExtension(f.Key), name, StringComparison.OrdinalIgnoreCase)).ToList(), name, type);
		}
		public Object[] LoadAllAssets() { return GetAllAssetNames().Select(n => LoadAsset(n)).Where(o => o != null).ToArray(); }
		/// <summary>
		/// This stub only marks the bundle destroyed and ignores the argument, whereas Unity with
		/// true also destroys every object already loaded from the bundle.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }

		List<KeyValuePair<string, Func<byte[]>>> Files()
		{
			if (m_json)
				using (JsonDocument d = JsonDocument.Parse(File.ReadAllBytes(m_path)))
					return d.RootElement.EnumerateObject().Select(p => { byte[] b = Encoding.UTF8.GetBytes(p.Value.GetRawText()); return new KeyValuePair<string, Func<byte[]>>(p.Name + ".json", () => b); }).ToList();
			if (!m_zip) return Directory.GetFiles(m_path).Select(Asset.FromFile).ToList();
			using (ZipArchive z = ZipFile.OpenRead(m_path))
				return z.Entries.Where(e => e.Name != "").Select(e => new KeyValuePair<string, Func<byte[]>>(e.FullName, () =>
				{
					using (ZipArchive zz = ZipFile.OpenRead(m_path))
					using (MemoryStream ms = new MemoryStream())
					{
						zz.GetEntry(e.FullName).Open().CopyTo(ms);
						return ms.ToArray();
					}
				})).ToList();
		}
	}

	/// <summary>Loaded from a JSON object of bundle name → hash.</summary>
	public class AssetBundleManifest : Object
	{
		internal readonly Dictionary<string, Hash128> hashes = new Dictionary<string, Hash128>();
		public Hash128 GetAssetBundleHash(string assetBundleName) { return hashes.TryGetValue(assetBundleName, out Hash128 h) ? h : new Hash128(); }
	}

	public struct Hash128
	{
		internal string m_text;
		public override string ToString() { return m_text ?? "00000000000000000000000000000000"; }
	}

	public static class Caching
	{
		/// <summary>
		/// Unlike Unity, where ready can be false while the cache initialises, this stub always
		/// reports the cache as ready.
		/// </summary>
		public static bool ready { get { return true; } }
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
		/// <summary>
		/// This stub deletes nothing and always reports success, whereas Unity's CleanCache removes
		/// the cached bundles and returns false while any of them is in use.
		/// </summary>
		public static bool CleanCache() { return true; }
	}

	/// <summary>Makes an asset from its file: .json fills a ScriptableObject's fields (or a manifest),
	/// .txt/.bytes a TextAsset; a prefab (or a texture, material, sound...) is a blank placeholder.</summary>
	static class Asset
	{
		internal static KeyValuePair<string, Func<byte[]>> FromFile(string path) { return new KeyValuePair<string, Func<byte[]>>(path, () => File.ReadAllBytes(path)); }

		internal static Object Make(List<KeyValuePair<string, Func<byte[]>>> files, string name, Type type)
		{
			// Unity's Resources.Load gives null when no asset exists at the path. Here an untyped
			// load with no matching file gives a blank placeholder GameObject instead. A load of
			// GameObject or any Component type never gives null, found or not.
			if (typeof(GameObject) == type || type == typeof(Object) && files.Count == 0)
				return new GameObject(name, true);
			if (typeof(Component).IsAssignableFrom(type))
				return new GameObject(name, true).GetComponent(type, true);
			foreach (KeyValuePair<string, Func<byte[]>> f in files)
			{
				byte[] bytes = f.Value();
				if (f.Key.EndsWith(".json") && !typeof(TextAsset).IsAssignableFrom(type))
					using (JsonDocument doc = JsonDocument.Parse(bytes))
					{
						if (type == typeof(AssetBundleManifest))
						{
							AssetBundleManifest m = new AssetBundleManifest { name = name };
							foreach (JsonProperty p in doc.RootElement.EnumerateObject()) m.hashes[p.Name] = new Hash128 { m_text = p.Value.GetString() };
							return m;
						}
						Type soType = ScriptType(doc.RootElement, type);
						if (soType != null)
						{
							ScriptableObject so = (ScriptableObject)Activator.CreateInstance(soType, true);
							so.name = name;
							Serializer.Fill(so, doc.RootElement);
							return so;
						}
					}
				if (typeof(TextAsset).IsAssignableFrom(type) || type == typeof(Object))
					return new TextAsset { name = name, m_bytes = bytes };
			}
			if (type.IsAbstract || typeof(ScriptableObject).IsAssignableFrom(type) || typeof(TextAsset).IsAssignableFrom(type)) return null;
			Object blank = (Object)Activator.CreateInstance(type, true);
			blank.name = name;
			return blank;
		}

		// The ScriptableObject type asked for, or (for an untyped load) the one the file names in "m_Script".
		static Type ScriptType(JsonElement root, Type asked)
		{
			if (typeof(ScriptableObject).IsAssignableFrom(asked) && !asked.IsAbstract) return asked;
			if (root.ValueKind != JsonValueKind.Object || !root.TryGetProperty("m_Script", out JsonElement s)) return null;
			string n = s.GetString();
			return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
				.FirstOrDefault(t => (t.FullName == n || t.Name == n) && typeof(ScriptableObject).IsAssignableFrom(t) && asked.IsAssignableFrom(t));
		}

		internal static List<KeyValuePair<string, Func<byte[]>>> Files(IEnumerable<string> basePaths)
		{
			return basePaths.SelectMany(b => new[] { ".json", ".txt", ".bytes" }.Select(e => b + e)).Where(File.Exists).Select(FromFile).ToList();
		}
	}

	/// <summary>Unity's serializer rules: public and [SerializeField] instance fields, not [NonSerialized].</summary>
	static class Serializer
	{
		// Stand-in engine types (this assembly) keep their values in plain or auto-property fields: all are copied.
		internal static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(ScriptableObject) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true) || t.Assembly == typeof(Object).Assembly) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
						yield return f;
		}

		/// <summary>Whether Unity's serializer keeps a field of this type (other fields keep the new object's own value).</summary>
		internal static bool Kept(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && Kept(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Kept(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| t.Assembly == typeof(Object).Assembly && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t)
				|| !t.IsInterface && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType;
		}

		/// <summary>A copy of a serialized value: Objects of the copied tree are mapped to their copies, other
		/// Objects stay shared; arrays, lists and serializable classes are copied.</summary>
		internal static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || v.GetType().IsValueType || v is string) return v;
			if (v is Object o) return map.TryGetValue(o, out Object c) ? c : o;
			Type type = v.GetType();
			if (depth > 7) return null;
			if (v is Array a)
			{
				Array na = Array.CreateInstance(type.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(Copy(a.GetValue(i), map, depth + 1), i);
				return na;
			}
			if (v is IList l)
			{
				IList nl = (IList)Activator.CreateInstance(type);
				foreach (object e in l) nl.Add(Copy(e, map, depth + 1));
				return nl;
			}
			object n = Activator.CreateInstance(type, true);
			CopyFields(v, n, map, depth + 1);
			return n;
		}

		internal static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
		{
			(from as ISerializationCallbackReceiver)?.OnBeforeSerialize();
			foreach (FieldInfo f in Fields(from.GetType()))
				if (Kept(f.FieldType)) f.SetValue(to, Copy(f.GetValue(from), map, depth));
			(to as ISerializationCallbackReceiver)?.OnAfterDeserialize();
		}

		internal static void Fill(object target, JsonElement json)
		{
			foreach (FieldInfo f in Fields(target.GetType()))
				if (json.TryGetProperty(f.Name, out JsonElement v))
					f.SetValue(target, Read(v, f.FieldType, f.GetValue(target)));
			(target as ISerializationCallbackReceiver)?.OnAfterDeserialize();
		}

		static object Read(JsonElement v, Type type, object current)
		{
			if (v.ValueKind == JsonValueKind.Null) return null;
			if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt64());
			if (type.IsPrimitive || type == typeof(decimal)) return v.Deserialize(type);
			if (type.IsArray)
			{
				Array a = Array.CreateInstance(type.GetElementType(), v.GetArrayLength());
				int i = 0;
				foreach (JsonElement e in v.EnumerateArray()) a.SetValue(Read(e, type.GetElementType(), null), i++);
				return a;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(type);
				foreach (JsonElement e in v.EnumerateArray()) l.Add(Read(e, type.GetGenericArguments()[0], null));
				return l;
			}
			if (typeof(Object).IsAssignableFrom(type)) return current;
			object o = current ?? Activator.CreateInstance(type, true);
			Fill(o, v);
			return o;
		}
	}
}
