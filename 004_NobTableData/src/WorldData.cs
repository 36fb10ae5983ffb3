/*
 * Holds game-wide state in a persistent singleton: player and enemy PlayerData, UI, atlas and rank
 * holders, a lazily loaded TableLoader, and static login values. Scene changes pass through a
 * loading scene: LoadScene records the target in curScene and shows "EmptyLoading". When that
 * scene arrives, OnLevelWasLoaded frees memory and loads curScene; when the target arrives, it
 * sets music, runs per-scene setup, builds a mode or tutorial DungeonManager for "Theme" scenes,
 * and hides the loader. StartTimer runs a half-second loop that drives the lobby timer and each
 * TimerListener.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using static noblesse.Define;
using UnityEngine.SceneManagement;

[Serializable]
public class WorldData : Singleton<WorldData>
{
	#region Global Value
	public static Dictionary<int, ChatMsgStruct> dic_Chat = new Dictionary<int, ChatMsgStruct>();
	public static noblesse.Define.AccountType curAccountType = noblesse.Define.AccountType.ACCOUNT_TYPE_NONE;
	static string m_userToken = string.Empty;
	public static string userToken 
	{
		get {return m_userToken;}
		// Removes every double quote from the assigned token, so "\"abc\"" is stored as abc.
		set {m_userToken = value.Replace("\"", string.Empty);}
	}

	public static bool isDungeonTest = false;
	#endregion


    #region Data
    public PlayerData	m_playerData = null;
	public PlayerData	m_enemyData = null;
    TableLoader _tableLoader = null;
	/// <summary>
	/// First access builds the loader, loads the tables and swaps in locale data; later accesses
	/// reuse the same instance.
	/// </summary>
	public TableLoader m_tableLoader
	{
		get
		{
			if (_tableLoader == null)
			{
				_tableLoader = new TableLoader();
				_tableLoader.Load(false);
				_tableLoader.ReplaceLocaleData();
			}

			return _tableLoader;
		}
	}
    public CurrentUi	m_currentUi	= null;
	public AtlasManager m_atlasManager = null;
    public RankData		m_rankData = null;
    #endregion


	public string curScene = string.Empty;
    /// <summary>
    /// Always false, so ExitGame always quits and ends the plugin session.
    /// </summary>
    static public bool isEditor
    {
        get
        {
            return false;
        }
    }
    static public void ExitGame()
    {
        if (isEditor == false)
        {
            Application.Quit();

            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
        }
    }
    /// <summary>
    /// Clears the nickname, then returns to Intro without the loading image.
    /// </summary>
    public void RestartApplication()
    {
        //로그인 초기화
        m_playerData.NickName = string.Empty;

        StartCoroutine(LoadScene("Intro", false));
    }
    /// <summary>
    /// The ms_bInit guard stops repeated calls from recreating the data; DontDestroyOnLoad keeps
    /// this object, and the data on it, across scene loads.
    /// </summary>
    public override void Init()
    {
        if (Singleton<WorldData>.ms_bInit)
            return ;
	
        m_playerData = new PlayerData();
        m_playerData.Init(true);

		m_enemyData = new PlayerData();
		m_enemyData.Init(false);

        m_currentUi = new CurrentUi();
        m_currentUi.Init();

		m_atlasManager = new AtlasManager();

        m_rankData = new RankData();
        m_rankData.Init();

        DontDestroyOnLoad(this.gameObject);

        Singleton<WorldData>.ms_bInit = true;
    }
	void OnLevelWasLoaded(int level)
	{
        Debuger.Log("OnLevelWasLoaded:" + level);
		string sceneName = SceneManager.GetActiveScene().name;
		// The intermediate scene is where unused assets, draw calls and bundle memory are released
		// before curScene loads; returning here means the rest runs only for the real target.
		if (sceneName.Equals("EmptyLoading"))
		{
            // 메모리 정리.
            UIDrawCall.ReleaseInactive();
            AsyncOperation unloadingTask = Resources.UnloadUnusedAssets();
            System.GC.Collect();
            ResourcesLoader.ReleaseBundleMemory(false);

			StartCoroutine(ResourcesLoader.LoadScene(curScene, false));
			return;
		}

        if (RenderSettings.skybox)
            AssetBundles.UtilityExt.ReAssignShader(RenderSettings.skybox);
        
        if (sceneName.Equals("Login"))
		{
			Singleton<OptionManager>.Instance.Init();
		}

		// Scenes named with a "Theme" prefix are dungeons: the action point change callback is
		// dropped, BGM gets the dungeon flag, and a dungeon manager is built.
		if (sceneName.Substring(0, 5).Equals("Theme"))
		{
            m_playerData.m_ActionPointData.OnChange = null;

			Singleton<SoundManager>.Instance.PlaySceneBGM(sceneName, true);

			LoadDungeonObjects();
		}
		else
		{
			Singleton<SoundManager>.Instance.PlaySceneBGM(sceneName, false);
		}

        if (sceneName.Equals("Lobby"))
        {
            Singleton<TutorialManager>.Instance.OnLoadedLobby();
        }

		// Runs for every non-intermediate scene, then flushes the saved preferences.
		Singleton<LoadingManager>.Instance.Callhide();
		BetterPlayerPrefs.Flush();
		
        addTimeLog("finish? loading Scene : " + curScene);
  	}
	/// <summary>
	/// With all tutorials complete, the manager is chosen by the current stage mode; otherwise the
	/// first unfinished of four tutorial steps, checked in order, picks a tutorial manager. If all
	/// four steps are complete but the tutorial is not, no manager is added and Init is not called.
	/// </summary>
	void LoadDungeonObjects()
	{
		GameObject dungeonManager = new GameObject("DungeonManager");
		DungeonManager manager = null;

		// 튜토리얼 실행중이 아니면
		if (Singleton<TutorialManager>.Instance.IsAllComplete())
		{
            DungeonMode mode = m_playerData.m_StageData.CurMode;
			switch (mode)
			{
				case DungeonMode.E_DUNGEON_MODE_DAILY :
					manager = dungeonManager.AddComponent<DungeonManager_Daily>();
				break;
				case DungeonMode.E_DUNGEON_MODE_PVP :
					manager = dungeonManager.AddComponent<DungeonManager_Pvp>();
				break;
				case DungeonMode.E_DUNGEON_MODE_SECRET :
					manager = dungeonManager.AddComponent<DungeonManager_Secret>();
				break;
				case DungeonMode.E_DUNGEON_MODE_STORY :
					manager = dungeonManager.AddComponent<DungeonManager_Story>();
				break;
				case DungeonMode.E_DUNGEON_MODE_TOWER :
					manager = dungeonManager.AddComponent<DungeonManager_Tower>();
				break;
				case DungeonMode.E_DUNGEON_MODE_WAVE :
					manager = dungeonManager.AddComponent<DungeonManager_Wave>();
				break;
                case DungeonMode.E_DUNGEON_MODE_GUILD_RAID :
                    manager = dungeonManager.AddComponent<DungeonManager_GuildRaid>();
                break;
                case DungeonMode.E_DUNGEON_MODE_GUILD_CHAOS :
                    manager = dungeonManager.AddComponent<DungeonManager_FierceBattle>();
                break;
				case DungeonMode.E_DUNGEON_MODE_GARMUN_PVP :
					manager = dungeonManager.AddComponent<DungeonManager_GarmunPVP>();
				break;
				case DungeonMode.E_DUNGEON_MODE_POWER_WARFARE :
					manager = dungeonManager.AddComponent<DungeonManager_PowerWarfare>();
				break;
				default:			
					Debug.LogError("undefined type : " + mode);
					// Unknown modes log an error and fall back to the story manager.
					manager = dungeonManager.AddComponent<DungeonManager_Story>();
				break;
			}
		}
		else if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.Showintro2) == false)
		{
			manager = dungeonManager.AddComponent<DungeonManager_Tutorial0>();
		}
		else if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.DungeonResult1) == false)
		{
			manager = dungeonManager.AddComponent<DungeonManager_Tutorial1>();
		}
		else if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.DungeonResult2) == false)
		{
			manager = dungeonManager.AddComponent<DungeonManager_Tutorial2>();
		}
		else if (Singleton<TutorialManager>.Instance.IsComplete(TUTORIAL_STEP.DungeonResult3) == false)
		{
			manager = dungeonManager.AddComponent<DungeonManager_Tutorial3>();
		}

		if (null != manager)
		{
			manager.Init();
		}
	}
    /// <summary>
    /// Only records curScene, mutes BGM and shows the loading scene; the target scene is loaded
    /// later from OnLevelWasLoaded.
    /// </summary>
    public IEnumerator LoadScene(string sceneName, bool showLoadingImage = true)
	{
        addTimeLog(null);
        Singleton<SoundManager>.Instance.SetMuteBGM(true);

		NobTableData.LoadingTableData loadingData = null;
		if (showLoadingImage)
		{
            // Integer Random.Range excludes the upper bound, so with 5 loading entries ran is 1 to
            // 5.
            int ran = UnityEngine.Random.Range(1, m_tableLoader.LoadingDic.Count + 1);
			loadingData = m_tableLoader.GetLoadingData(ran);
		}

		curScene = sceneName;

		StartCoroutine(Singleton<LoadingManager>.Instance.Show("EmptyLoading", showLoadingImage, loadingData));

        yield break;
	}

	public void OnApplicationQuit()
	{
	}

    /// <summary>
    /// 전역타이머를 가동시킵니다.
    /// </summary>
    public void StartTimer()
    {
		StartCoroutine(UpdateTimer());
    }
    public List<Action> TimerListener = new List<Action>();
    /// <summary>
    /// Loops until the coroutine is stopped; each tick updates the lobby timer only while curScene
    /// is "Lobby" and a LobbyUIManager exists, then calls every listener in order.
    /// </summary>
    public IEnumerator UpdateTimer()
    {
        while (true)
        {
			yield return new WaitForSeconds(0.5f);

			if (curScene.Equals("Lobby") && null != LobbyUIManager.Instance)
			{
				LobbyUIManager.Instance.UpdateTimer();
			}
			// Count is read on each pass, so listeners added during the loop are also called in
			// the same tick.
			for (int i = 0; i < TimerListener.Count; i++)
			{
				TimerListener[i]();
			}
        }
    }

	static string str = string.Empty;
	static float lasttime = 0f;
	public static void addTimeLog(object msg)
	{
    }
	public static void ClearTimeLog()
	{
		str = string.Empty;
	}
}
