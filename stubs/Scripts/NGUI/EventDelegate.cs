// Stands in for NGUI's EventDelegate: a method of a target found by name, with its parameters; serialized
// as NGUI's (target, method name, parameters' object and field), so a prefab's delegates reach its copies.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	[Serializable]
	public class Parameter
	{
		public UnityEngine.Object obj;
		public string field;
		object mValue;

		// A set value wins; otherwise obj's field or property named field, or obj itself.
		public object value
		{
			get
			{
				if (mValue != null) return mValue;
				if (obj != null && !string.IsNullOrEmpty(this.field))
				{
					const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
					FieldInfo fi = obj.GetType().GetField(this.field, flags);
					if (fi != null) return fi.GetValue(obj);
					PropertyInfo pi = obj.GetType().GetProperty(this.field, flags);
					return pi != null ? pi.GetValue(obj, null) : null;
				}
				return obj;
			}
			set { mValue = value; }
		}
	}

	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	MethodInfo mMethod;
	[SerializeField] Parameter[] mParameters;

	public EventDelegate() { }
	public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

	// One entry per parameter of the method, filled by the caller before the delegate runs.
	public Parameter[] parameters { get { Cache(); return mParameters; } }

	void Cache()
	{
		if (mMethod != null || mTarget == null || string.IsNullOrEmpty(mMethodName)) return;
		for (Type t = mTarget.GetType(); t != null && mMethod == null; t = t.BaseType)
			foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (mi.Name == mMethodName) { mMethod = mi; break; }
		int count = mMethod == null ? 0 : mMethod.GetParameters().Length;
		if (mParameters != null && mParameters.Length == count) return;	// kept by the serializer
		mParameters = new Parameter[count];
		for (int i = 0; i < count; i++) mParameters[i] = new Parameter();
	}

	public bool Execute()
	{
		if (mTarget == null) return false;
		Cache();
		if (mMethod == null)
		{
			Debug.LogError("Could not find method '" + mMethodName + "' on " + mTarget.GetType());
			return false;
		}
		ParameterInfo[] infos = mMethod.GetParameters();
		object[] args = new object[infos.Length];
		for (int i = 0; i < infos.Length; i++)
		{
			object v = mParameters[i].value;
			args[i] = v == null && infos[i].ParameterType.IsValueType ? Activator.CreateInstance(infos[i].ParameterType) : v;
		}
		try { mMethod.Invoke(mTarget, args); }
		catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
		return true;
	}

	public override bool Equals(object obj)
	{
		EventDelegate del = obj as EventDelegate;
		return del != null && mTarget == del.mTarget && mMethodName == del.mMethodName;
	}

	public override int GetHashCode() { return mMethodName == null ? 0 : mMethodName.GetHashCode(); }

	// Runs each delegate of the list; the list may change while it runs.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
			if (del != null) del.Execute();
	}

	// A delegate equal to one already in the list is not added twice.
	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (list != null && ev != null && !list.Contains(ev)) list.Add(ev);
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		list.Clear();
		if (del != null) list.Add(del);
	}
}
