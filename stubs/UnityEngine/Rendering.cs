// Stand-in for Unity's rendering, animation and sound types: plain members that keep their values
// (nothing is drawn or played). An Animator keeps the state last played and its start time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		/// <summary>
		/// Here this is a separate value from sharedMaterial, unlike Unity, which gives an instance
		/// copied from the shared material.
		/// </summary>
		public Material material { get; set; } = new Material();
		/// <summary>
		/// This gives the same array as sharedMaterials, unlike Unity, which gives copies.
		/// </summary>
		public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
		public Material[] sharedMaterials { get; set; } = new Material[0];
		public Material sharedMaterial { get; set; }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { public Color color { get; set; } = Color.white; }
	public class ParticleSystemRenderer : Renderer { }

	public class Material : Object
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }
		public Color color { get; set; } = Color.white;
		public int renderQueue { get; set; } = -1;
		public void SetFloat(string name, float value) { m_values[name] = value; }
		public void SetInt(string name, int value) { m_values[name] = value; }
		public void SetTexture(string name, Texture value) { m_values[name] = value; }
		public Texture GetTexture(string name) { return m_values.TryGetValue(name, out object v) ? v as Texture : null; }
		public void SetTextureOffset(string name, Vector2 value) { m_values[name + "_ST"] = value; }
	}

	public sealed class Shader : Object
	{
		/// <summary>
		/// An unknown name still gives a new shader here, unlike Unity, which gives null.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object
	{
		public int width { get; set; } = 1;
		public int height { get; set; } = 1;
		public float mipMapBias { get; set; }
	}
	public sealed class Texture2D : Texture
	{
		/// <summary>
		/// Every pixel is white in this stub, unlike Unity, which reads the texture.
		/// </summary>
		public Color GetPixel(int x, int y) { return Color.white; }
	}

	public sealed class Camera : Behaviour
	{
		public float depth { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public sealed class ParticleSystem : Component
	{
		public float time { get; set; }
		public float startSize { get; set; } = 1f;
		public float startDelay { get; set; }
		public float duration { get; set; } = 1f;
		public float playbackSpeed { get; set; } = 1f;
		/// <summary>
		/// A fresh struct each time, so setting enabled on it changes nothing here.
		/// </summary>
		public EmissionModule emission { get { return new EmissionModule(); } }
		public void Play() { }
		public void Play(bool withChildren) { }
		public void Simulate(float t, bool withChildren, bool restart) { time = restart ? t : time + t; }
		public struct EmissionModule { public bool enabled { get; set; } }
	}

	/// <summary>No controller assets are loaded: the state machine behaviour of each state comes from
	/// EngineHost.AnimatorStates, every state lasts one second, and the frame loop runs the current state.</summary>
	public sealed class Animator : Behaviour
	{
		[NonSerialized] string m_state = "", m_pending;
		[NonSerialized] float m_time, m_pendingTime;
		[NonSerialized] StateMachineBehaviour m_behaviour;
		readonly Dictionary<string, StateMachineBehaviour> m_behaviours = new Dictionary<string, StateMachineBehaviour>();

		public float speed { get; set; } = 1f;
		public void Play(string stateName, int layer, float normalizedTime) { m_pending = stateName; m_pendingTime = normalizedTime; }
		/// <summary>
		/// A hash that does not match the current state plays the pending state, or replays the
		/// current one, unlike Unity, which looks the hash up.
		/// </summary>
		public void Play(int stateNameHash, int layer, float normalizedTime) { Play(stateNameHash == m_state.GetHashCode() ? m_state : m_pending ?? m_state, layer, normalizedTime); }
		/// <summary>
		/// Switches with no blend: transitionDuration is ignored.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) { Play(stateName, 0, 0f); }
		public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { m_name = m_state, normalizedTime = m_time, length = 1f, shortNameHash = m_state.GetHashCode() };
		}

		internal void Step(float dt)
		{
			if (m_pending != null)
			{
				StateMachineBehaviour old = m_behaviour;
				AnimatorStateInfo oldInfo = GetCurrentAnimatorStateInfo(0);
				m_state = m_pending; m_time = m_pendingTime; m_pending = null;
				if (!m_behaviours.TryGetValue(m_state, out m_behaviour))
					m_behaviours[m_state] = m_behaviour = EngineHost.AnimatorStates.TryGetValue(m_state, out Type t) ? (StateMachineBehaviour)ScriptableObject.CreateInstance(t) : null;
				Run(() => old?.OnStateExit(this, oldInfo, 0));
				Run(() => m_behaviour?.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0));
			}
			else m_time += dt * speed;
			Run(() => m_behaviour?.OnStateUpdate(this, GetCurrentAnimatorStateInfo(0), 0));
		}
		static void Run(Action a) { try { a(); } catch (Exception ex) { Debug.LogException(ex); } }
	}

	public struct AnimatorStateInfo
	{
		internal string m_name;
		public float normalizedTime { get; internal set; }
		public float length { get; internal set; }
		public int shortNameHash { get; internal set; }
		public bool IsName(string name) { return m_name == name; }
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	// No clips are loaded: a clip plays only when the host names its events (EngineHost.AnimationEvents),
	// which are sent to the object on the frame clock; it ends with its last event.
	public sealed class Animation : Behaviour
	{
		[NonSerialized] KeyValuePair<float, string>[] m_events;
		[NonSerialized] float m_time;
		public bool isPlaying { get { return m_events != null; } }
		public bool Play() { return true; }
		/// <summary>
		/// Returns true even for a name with no events, unlike Unity, which gives false when the
		/// clip is missing.
		/// </summary>
		public bool Play(string animation) { EngineHost.AnimationEvents.TryGetValue(animation, out m_events); m_time = 0f; return true; }
		public void Stop() { m_events = null; }
		internal void Step(float dt)
		{
			if (m_events == null) return;
			float from = m_time;
			m_time += dt;
			KeyValuePair<float, string>[] events = m_events;
			bool end = m_time >= events[events.Length - 1].Key;
			if (end) m_events = null;
			foreach (KeyValuePair<float, string> e in events)
				if (e.Key >= from && (e.Key < m_time || end)) gameObject.SendMessage(e.Value, SendMessageOptions.DontRequireReceiver);
		}
		public void Rewind() { }
	}

	public sealed class AudioClip : Object { }
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop: nothing ends the clip.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public sealed class RenderSettings : Object
	{
		public static Material skybox { get; set; }
	}

	public class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}
	public sealed class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
	}
	public sealed class GUILayoutOption { }
	public sealed class GUIStyle
	{
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}
	public sealed class GUIStyleState { public Color textColor { get; set; } }
}

namespace UnityEngine.Rendering
{
	// The client names this namespace but uses none of its types.
	enum Unused { }
}

namespace UnityEngine.UI
{
	// The client names this namespace but uses none of its types.
	enum Unused { }
}
