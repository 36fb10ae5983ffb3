// Stand-in for Unity's coroutine yields: WaitForSeconds, WaitForEndOfFrame, Coroutine and AsyncOperation,
// run by the frame loop in EngineHost.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// EngineHost reads these yields: it stamps WaitForSeconds.until when one is yielded and keeps
	/// each Coroutine's enumerator stack, wait and done flag.
	/// </summary>
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string method;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal bool done;
		internal int started = -1;
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; private set; }
		public float progress { get { return isDone ? 1f : 0.9f; } }
		public bool allowSceneActivation { get; set; } = true;
		internal void Finish() { isDone = true; }
	}
}
