using UnityEngine;

/// <summary>
/// The one component of type T, found in the scene or made on a new kept GameObject the first time
/// Instance is read; Init runs once it is set, so Init may read Instance again.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T ms_instance;
	public static bool ms_bInit;

	/// <summary>
	/// True while the instance exists; reading it never creates one.
	/// </summary>
	public static bool isInit
	{
		get { return ms_instance != null; }
	}

	public static T Instance
	{
		get
		{
			if (ms_instance == null)
			{
				ms_instance = FindObjectOfType<T>();
				if (ms_instance == null)
				{
					// Made inactive so that Awake, run by SetActive, already finds the instance set.
					GameObject go = new GameObject(typeof(T).Name);
					go.SetActive(false);
					DontDestroyOnLoad(go);
					ms_instance = go.AddComponent<T>();
					go.SetActive(true);
				}

				Singleton<T> singleton = ms_instance as Singleton<T>;
				if (singleton != null)
				{
					singleton.Init();
				}
			}

			return ms_instance;
		}
	}

	public static T GetInstance()
	{
		return Instance;
	}

	public virtual void Init()
	{
	}

	/// <summary>
	/// Destroys the instance; the next read of Instance makes and inits a new one.
	/// </summary>
	public void ReleaseInstance()
	{
		ms_instance = null;
		ms_bInit = false;
		Destroy(gameObject);
	}
}
