/*
 * Gives each ScriptableObject subtype one lazily loaded shared instance, read from Resources or
 * created empty, with a helper that sets properties and calls a dirty hook.
 */
using System;

using UnityEngine;

public class SmartScriptableObject<T> : ScriptableObject where T : ScriptableObject {
	
    /// <summary>
    /// The static field is separate for each T, so each subtype has its own instance.
    /// </summary>
    private static T instance;

    public static T Instance
    {
		get
	    {
		    if (instance == null)
			{
			    instance = CreateObject();
			}
		
		    return instance;
		}
	}
	
	public static void Release() 
	{
	  if(instance)
        instance  = null;
	}
	
	
	
	protected static T CreateObject()
	{
		Type type = typeof(T);
		
		// For a T named Foo, the Resources asset loaded is "FooData".
		string filename = type.Name + "Data";
		
		T gameData = Resources.Load(filename, typeof(T)) as T;
		
		if(gameData == null)
		{
			gameData = CreateInstance<T>();
		}		
		
		return gameData;
	}
	
	protected static void updateProperty<T0>(ref T0 property, T0 value)
	{
		// The value is assigned only when it differs or the field is null, and DirtyEditor runs
		// only in those cases.
		if (property != null && !property.Equals(value))
		{
			property = value;
			DirtyEditor();
		}
		else if (property == null)
		{
			property = value;
			DirtyEditor();
		}
	}
	
	
	
    private static void DirtyEditor()
	{		
    }
}
