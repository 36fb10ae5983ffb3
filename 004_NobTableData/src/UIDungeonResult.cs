/// <summary>
/// Drives the screen shown when a dungeon run ends. Init must run first: it finds the child widgets
/// by hierarchy path, creates the character slots, the reward slots and the tower slot, and maps
/// each dungeon mode to its reward panel. Each mode then has its own setter, and every setter
/// starts with SetDungeonRewardUI, which chooses the header texts, the reward icon and the button
/// layout and leaves only that mode's panel visible. Set fills the shared experience and reward
/// data, and Show plays the win or lose sequence through coroutines that count up scores, reveal
/// reward slots and animate stars. The buttons are bound to handler names as strings. Each handler
/// returns to the lobby through DungeonManager's UIManager, using a reservation type picked from
/// the current mode.
/// </summary>
public class UIDungeonResult : AnimationEventHandler
{
	/// <summary>
	/// Filled by Init in the order GetComponentsInChildren returns them. Slot i shows entry i of
	/// the dungeon's own character list.
	/// </summary>
	private DungeonResultCharSlot[] m_charSlot;

	/// <summary>
	/// Holds exactly four reward slots created by Init under Reward/StoryInfo/Grid/0 to 3. The
	/// daily, secret and story paths fill slot i from reward entry i.
	/// </summary>
	private System.Collections.Generic.List<SlotData> m_rewardList;

	private UISprite m_spRewardIcon;

	private UILabel m_goldRewardLabel;

	private UILabel m_playTimeLabel;

	public NoblessButton m_restartButton;

	public NoblessButton m_nextButton;

	public NoblessButton m_mainButton;

	public NoblessButton m_selectButton;

	public NoblessButton m_statisticsButton;

	private UnityEngine.Transform m_expObj;

	private UnityEngine.Transform m_rewardObj;

	private UnityEngine.Transform m_starObj;

	private UnityEngine.Transform m_loseObj;

	private UnityEngine.Transform m_rewardBackObj;

	private UnityEngine.Transform m_rewardUnderBackObj;

	private UILabel m_userLevel;

	private UILabel m_userName;

	private UILabel m_userExp;

	private UILabel m_userExpRate;

	private UISprite m_userExpGauge;

	private UITexture m_loseSprite;

	/// <summary>
	/// Holds the three per-star effects under Back0 to Back2. Init hides them, and StartStarEffect
	/// turns one on for each star it reveals.
	/// </summary>
	private UnityEngine.GameObject[] m_starEffect;

	private UIParticle m_starBackEffect;

	private UIParticle m_fireEffect;

	/// <summary>
	/// Created once in Init. Set loads its data, and OnClickStatistics and OnClickEscape show or
	/// hide it.
	/// </summary>
	private UIStatisticsWindow m_statisticsWindow;

	/// <summary>
	/// Stays null until Show finds a level gain or GetLevelupWindow is called. Both paths create it
	/// the same way and reuse it afterwards.
	/// </summary>
	private UILevelupWindow m_levelupWindow;

	/// <summary>
	/// Assigned by Set only when the result is a win or a PVP match.
	/// </summary>
	private System.Collections.Generic.List<noblesse.Common.HeroExpInfo> m_hero_exp_list;

	/// <summary>
	/// Holds the same list object Set received. SetRewardList reads it and may remove its last
	/// entry, so the caller's list changes too.
	/// </summary>
	private System.Collections.Generic.List<noblesse.Common.ItemInfo> m_reward_list;

	/// <summary>
	/// Holds the single slot under Reward/TowerInfo that shows the tower reward. SetTowerInfo fills
	/// it either from the reward table or from the server response.
	/// </summary>
	private SlotData m_towerSlot;

	/// <summary>
	/// Maps each mode to the panel that shows its result. DAILY, SECRET and STORY share the
	/// StoryInfo panel, and SetDungeonRewardUI relies on this map to show exactly one panel.
	/// </summary>
	private System.Collections.Generic.Dictionary<noblesse.Define.DungeonMode, UnityEngine.GameObject> dic_rewardUI;

	public void Init()
	{
		// The order returned here decides which character lands in which slot, so reordering the
		// slot objects in the prefab changes the pairing.
		this.m_charSlot = base.transform.GetComponentsInChildren<DungeonResultCharSlot>();
		// Starts as an empty list, so if no DungeonManager exists the loop below sets every slot
		// to empty. In that case Count is 0, so the check never reads
		// DungeonManager.Instance.FriendChar.
		System.Collections.Generic.List<CharacterBase> myCharList = new System.Collections.Generic.List<CharacterBase>();
		if (DungeonManager.Instance != null)
		{
			myCharList = DungeonManager.Instance.GetMyCharList();
		}
		// One loaded slot prefab serves three purposes: it is passed to the character slots and
		// instantiated for both the reward grid and the tower slot.
		UnityEngine.Object original = ResourcesLoader.Load("UI/Common/Slot");
		for (int i = 0; i < this.m_charSlot.Length; i++)
		{
			// The friend's character, and any slot past the end of the list, get Init(null, null).
			// This keeps slot i paired with list entry i instead of shifting the later characters
			// forward.
			if (i < myCharList.Count && !myCharList[i].Equals(DungeonManager.Instance.FriendChar))
			{
				this.m_charSlot[i].Init(myCharList[i], original);
			}
			else
			{
				this.m_charSlot[i].Init(null, null);
			}
		}
		this.m_rewardList = new System.Collections.Generic.List<SlotData>();
		// Makes four slots named Slot0 to Slot3, each placed under its own grid cell.
		for (int j = 0; j < 4; j++)
		{
			UnityEngine.GameObject gameObject2 = UnityEngine.Object.Instantiate(original) as UnityEngine.GameObject;
			gameObject2.name = Util.CombineString("Slot", j.ToString());
			// Assigning transform.parent keeps the world position. The local position and scale
			// are therefore reset just below so the slot sits exactly on its grid cell.
			gameObject2.transform.parent = base.transform.FindChild("Reward/StoryInfo/Grid/" + j.ToString()).transform;
			gameObject2.transform.localPosition = UnityEngine.Vector3.zero;
			gameObject2.transform.localScale = UnityEngine.Vector3.one;
			SlotData component = gameObject2.GetComponent<SlotData>();
			// Each reward slot starts in the empty state until reward data arrives.
			component.Init(true, null, "empty", false);
			this.m_rewardList.Add(component);
		}
		// The tower slot is placed at a fixed offset of (120, -100) inside TowerInfo rather than
		// in the grid.
		UnityEngine.GameObject gameObject3 = UnityEngine.Object.Instantiate(original) as UnityEngine.GameObject;
		gameObject3.transform.parent = base.transform.FindChild("Reward/TowerInfo").transform;
		gameObject3.transform.localPosition = new UnityEngine.Vector3(120f, -100f, 0f);
		gameObject3.transform.localScale = UnityEngine.Vector3.one;
		this.m_towerSlot = gameObject3.GetComponent<SlotData>();
		this.m_towerSlot.Init(true, null, "empty", false);
		this.m_spRewardIcon = base.transform.FindChild("Reward/UnderBack/Reward/Sprite").GetComponent<UISprite>();
		this.m_goldRewardLabel = base.transform.FindChild("Reward/UnderBack/Reward/value").GetComponent<UILabel>();
		this.m_playTimeLabel = base.transform.FindChild("Reward/UnderBack/PlayTime/Time").GetComponent<UILabel>();
		this.m_nextButton = base.transform.FindChild("BtnNext").GetComponent<NoblessButton>();
		this.m_restartButton = base.transform.FindChild("BtnReplay").GetComponent<NoblessButton>();
		this.m_mainButton = base.transform.FindChild("BtnMain").GetComponent<NoblessButton>();
		this.m_selectButton = base.transform.FindChild("BtnSelect").GetComponent<NoblessButton>();
		this.m_statisticsButton = base.transform.FindChild("BtnStatistics").GetComponent<NoblessButton>();
		// The handlers are passed by name as strings, so renaming OnClickNext or any other bound
		// method silently detaches that button.
		this.m_nextButton.setMethod(base.gameObject, "OnClickNext", string.Empty, string.Empty);
		this.m_restartButton.setMethod(base.gameObject, "OnClickReplay", string.Empty, string.Empty);
		this.m_mainButton.setMethod(base.gameObject, "OnClickMain", string.Empty, string.Empty);
		this.m_selectButton.setMethod(base.gameObject, "OnClickSelect", string.Empty, string.Empty);
		this.m_statisticsButton.setMethod(base.gameObject, "OnClickStatistics", string.Empty, string.Empty);
		this.m_expObj = base.transform.FindChild("Exp");
		this.m_rewardObj = base.transform.FindChild("Reward");
		this.m_starObj = base.transform.FindChild("Star");
		this.m_loseObj = base.transform.FindChild("LoseObject");
		this.m_rewardBackObj = this.m_rewardObj.FindChild("Back");
		this.m_rewardUnderBackObj = this.m_rewardObj.FindChild("UnderBack");
		this.m_userLevel = base.transform.FindChild("Exp/UserExp/Level").GetComponent<UILabel>();
		this.m_userName = base.transform.FindChild("Exp/UserExp/Name").GetComponent<UILabel>();
		this.m_userExp = base.transform.FindChild("Exp/Exp/Exp").GetComponent<UILabel>();
		this.m_userExpRate = base.transform.FindChild("Exp/UserExp/Exp/Percent").GetComponent<UILabel>();
		this.m_userExpGauge = base.transform.FindChild("Exp/UserExp/Exp/Gauge").GetComponent<UISprite>();
		// The nickname is written once here. Later setters never refresh it.
		this.m_userName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
		this.m_loseSprite = base.transform.FindChild("LoseObject/Texture").GetComponent<UITexture>();
		this.m_loseSprite.mainTexture = (ResourcesLoader.Load("UITexture/CutScene/170_CutScene") as UnityEngine.Texture);
		// Each star slot BackN has its own StarEquip effect, which stays hidden until
		// StartStarEffect reaches star N.
		this.m_starEffect = new UnityEngine.GameObject[3];
		this.m_starEffect[0] = this.m_starObj.FindChild("Back0/StarEquip").gameObject;
		this.m_starEffect[0].SetActive(false);
		this.m_starEffect[1] = this.m_starObj.FindChild("Back1/StarEquip").gameObject;
		this.m_starEffect[1].SetActive(false);
		this.m_starEffect[2] = this.m_starObj.FindChild("Back2/StarEquip").gameObject;
		this.m_starEffect[2].SetActive(false);
		// The two particle components are added at runtime and linked to existing sprites. Both
		// start inactive and are switched on only by StartStarEffect.
		this.m_starBackEffect = base.transform.FindChild("ResultStar").gameObject.AddComponent<UIParticle>();
		this.m_starBackEffect.BackWidget = base.transform.FindChild("DotTop").GetComponent<UISprite>();
		this.m_starBackEffect.gameObject.SetActive(false);
		this.m_fireEffect = base.transform.FindChild("ResultFire").gameObject.AddComponent<UIParticle>();
		this.m_fireEffect.FrontWidget = this.m_rewardBackObj.GetComponent<UISprite>();
		this.m_fireEffect.gameObject.SetActive(false);
		// The statistics window is loaded from resources as a separate object and given this
		// screen as its owner.
		this.m_statisticsWindow = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/StatisticsWindow").GetComponent<UIStatisticsWindow>();
		this.m_statisticsWindow.Init(this);
		// Every mode that SetDungeonRewardUI receives must be registered here, because its indexer
		// throws KeyNotFoundException for a missing key.
		this.dic_rewardUI = new System.Collections.Generic.Dictionary<noblesse.Define.DungeonMode, UnityEngine.GameObject>();
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.DAILY, base.transform.FindChild("Reward/StoryInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.PVP, base.transform.FindChild("Reward/PvpInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.SECRET, base.transform.FindChild("Reward/StoryInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.STORY, base.transform.FindChild("Reward/StoryInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.TOWER, base.transform.FindChild("Reward/TowerInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.WAVE, base.transform.FindChild("Reward/WaveInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.GUILD_RAID, base.transform.FindChild("Reward/GuildRaidInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.CHAOS, base.transform.FindChild("Reward/ChaosInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.PVP_GUILD, base.transform.FindChild("Reward/GuildPVPInfo").gameObject);
		this.dic_rewardUI.Add(noblesse.Define.DungeonMode.WARFARE, base.transform.FindChild("Reward/PowerWarfareInfo").gameObject);
		// The main button gets its localized label once at setup, whatever the mode.
		this.m_mainButton.SetLabel(LanguageManager.GetText("UiText_144"));
	}

	/// <summary>
	/// Picks two localization keys and a reward icon sprite name for the mode. It then sets the
	/// button layout and leaves only the mode's panel active. Every mode setter and Set call it
	/// first.
	/// </summary>
	private void SetDungeonRewardUI(noblesse.Define.DungeonMode mode, bool isWin = true)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		// Modes that do not assign a value (DAILY, TOWER, WAVE, GUILD_RAID and any unlisted mode)
		// keep 999 as the icon sprite name. For example, SECRET sets the value to 14, so the icon
		// sprite becomes "14".
		int num = 999;
		if (mode == noblesse.Define.DungeonMode.DAILY)
		{
			text = "UiText_145";
			text2 = "UiText_153";
		}
		else if (mode == noblesse.Define.DungeonMode.PVP)
		{
			text = "UiText_146";
			text2 = "UiText_147";
			num = 3;
		}
		else if (mode == noblesse.Define.DungeonMode.SECRET)
		{
			text = "UiText_148";
			text2 = "UiText_153";
			num = 14;
		}
		else if (mode == noblesse.Define.DungeonMode.STORY)
		{
			text = "UiText_149";
			text2 = "UiText_153";
			num = 2;
		}
		else if (mode == noblesse.Define.DungeonMode.TOWER)
		{
			text = "UiText_150";
			text2 = "UiText_153";
		}
		else if (mode == noblesse.Define.DungeonMode.WAVE)
		{
			text = "UiText_151";
			text2 = "UiText_153";
		}
		else if (mode == noblesse.Define.DungeonMode.GUILD_RAID)
		{
			text = "UiText_152";
			text2 = "UiText_153";
		}
		else if (mode == noblesse.Define.DungeonMode.CHAOS)
		{
			text = "UiText_146";
			text2 = "UiText_5529";
			num = 3;
		}
		else if (mode == noblesse.Define.DungeonMode.WARFARE)
		{
			text = "UiText_5449";
			text2 = "UiText_153";
			num = 1;
		}
		// Both labels are looked up by path on every call. A mode that matched no branch passes
		// empty keys to GetText.
		m_rewardObj.transform.FindChild("UnderBack/Reward/Label").GetComponent<UILabel>().text = LanguageManager.GetText(text);
		m_rewardObj.transform.FindChild("UnderBack/PlayTime/Label").GetComponent<UILabel>().text = LanguageManager.GetText(text2);
		// The number is used directly as the sprite name. SetPowerWarfareInfo overrides it again
		// afterwards.
		this.m_spRewardIcon.spriteName = num.ToString();
		this.SetResultButton(mode, isWin);
		// Every panel is hidden before the chosen one is shown. Because DAILY, SECRET and STORY
		// share one object, doing these steps in the other order would hide the panel that was
		// just shown.
		foreach (System.Collections.Generic.KeyValuePair<noblesse.Define.DungeonMode, UnityEngine.GameObject> current in this.dic_rewardUI)
		{
			current.Value.SetActive(false);
		}
		this.dic_rewardUI[mode].gameObject.SetActive(true);
	}

	/// <summary>
	/// Returns true as soon as any character slot reports max level. It returns false when no slot
	/// does, or when there are no slots.
	/// </summary>
	public bool IsMaxLevelCharacter()
	{
		for (int i = 0; i < this.m_charSlot.Length; i++)
		{
			if (this.m_charSlot[i].IsMaxLevel())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Reached only from OnClickEscape for a friend PVP battle. It goes to the lobby with no
	/// reservation, skipping the review check.
	/// </summary>
	private void OnClickFriendBattleMain()
	{
		DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE);
	}

	/// <summary>
	/// Positions and toggles the five result buttons by mode and outcome. A button that is not
	/// moved in a branch keeps its current position.
	/// </summary>
	private void SetResultButton(noblesse.Define.DungeonMode mode, bool isWin)
	{
		// Friend PVP is checked first, so it shows only the main button, centred at (0, -310). Any
		// other PVP falls through to the final three-button layout.
		if (mode.Equals(noblesse.Define.DungeonMode.PVP) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
		{
			this.m_mainButton.transform.localPosition = new UnityEngine.Vector3(0f, -310f, 0f);
			this.m_restartButton.gameObject.SetActive(false);
			this.m_mainButton.gameObject.SetActive(true);
			this.m_selectButton.gameObject.SetActive(false);
			this.m_nextButton.gameObject.SetActive(false);
		}
		else if (mode == noblesse.Define.DungeonMode.STORY || mode == noblesse.Define.DungeonMode.TOWER)
		{
			// On a story or tower loss, restart, select and main sit at x = 450, 290 and 130, and
			// the next button is hidden.
			if (!isWin)
			{
				this.m_restartButton.transform.localPosition = new UnityEngine.Vector3(450f, -325f, 0f);
				this.m_selectButton.transform.localPosition = new UnityEngine.Vector3(290f, -325f, 0f);
				this.m_mainButton.transform.localPosition = new UnityEngine.Vector3(130f, -325f, 0f);
				this.m_restartButton.gameObject.SetActive(true);
				this.m_mainButton.gameObject.SetActive(true);
				this.m_selectButton.gameObject.SetActive(true);
				this.m_nextButton.gameObject.SetActive(false);
			}
			else
			{
				// On a win, restart moves to x = 290 and main to x = -30. Select and next are
				// shown at whatever position they already have.
				this.m_restartButton.transform.localPosition = new UnityEngine.Vector3(290f, -325f, 0f);
				this.m_mainButton.transform.localPosition = new UnityEngine.Vector3(-30f, -325f, 0f);
				this.m_restartButton.gameObject.SetActive(true);
				this.m_mainButton.gameObject.SetActive(true);
				this.m_selectButton.gameObject.SetActive(true);
				this.m_nextButton.gameObject.SetActive(true);
			}
		}
		else if (mode == noblesse.Define.DungeonMode.SECRET || mode == noblesse.Define.DungeonMode.PVP_GUILD || mode == noblesse.Define.DungeonMode.CHAOS || mode == noblesse.Define.DungeonMode.WARFARE)
		{
			// These modes have no replay or next: select sits at x = 450 and main at x = 290.
			this.m_selectButton.transform.localPosition = new UnityEngine.Vector3(450f, -325f, 0f);
			this.m_mainButton.transform.localPosition = new UnityEngine.Vector3(290f, -325f, 0f);
			this.m_restartButton.gameObject.SetActive(false);
			this.m_mainButton.gameObject.SetActive(true);
			this.m_selectButton.gameObject.SetActive(true);
			this.m_nextButton.gameObject.SetActive(false);
		}
		else if (mode == noblesse.Define.DungeonMode.GUILD_RAID)
		{
			// Guild raid replaces select with restart, keeping the same two-button positions.
			this.m_restartButton.transform.localPosition = new UnityEngine.Vector3(450f, -325f, 0f);
			this.m_mainButton.transform.localPosition = new UnityEngine.Vector3(290f, -325f, 0f);
			this.m_selectButton.gameObject.SetActive(false);
			this.m_mainButton.gameObject.SetActive(true);
			this.m_restartButton.gameObject.SetActive(true);
			this.m_nextButton.gameObject.SetActive(false);
		}
		else
		{
			// DAILY, WAVE and non-friend PVP share the same three-button row as a story loss.
			this.m_restartButton.transform.localPosition = new UnityEngine.Vector3(450f, -325f, 0f);
			this.m_selectButton.transform.localPosition = new UnityEngine.Vector3(290f, -325f, 0f);
			this.m_mainButton.transform.localPosition = new UnityEngine.Vector3(130f, -325f, 0f);
			this.m_restartButton.gameObject.SetActive(true);
			this.m_mainButton.gameObject.SetActive(true);
			this.m_selectButton.gameObject.SetActive(true);
			this.m_nextButton.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Always shows the WAVE layout as a win and hides the lose picture. The max score goes in the
	/// reward label and the elapsed time in the time label.
	/// </summary>
	public void SetWaveInfo(int wave, float time, int maxScore, int score, int honorPoint)
	{
		this.SetDungeonRewardUI(noblesse.Define.DungeonMode.WAVE, true);
		NGUITools.SetActive(this.m_loseObj.gameObject, false);
		this.dic_rewardUI[noblesse.Define.DungeonMode.WAVE].transform.FindChild("Wave").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), wave);
		// The count-up runs on WorldData's coroutine host, so it is tied to that object's lifetime
		// rather than this screen's. It counts from 0 to score over about 2 seconds.
		Singleton<WorldData>.Instance.StartCoroutine(this.GameOverScoreView(false, this.dic_rewardUI[noblesse.Define.DungeonMode.WAVE].transform.FindChild("NowScore").GetComponent<UILabel>(), 0, score, 2f));
		this.dic_rewardUI[noblesse.Define.DungeonMode.WAVE].transform.FindChild("BG_Honor/Label").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_156"), Util.NumToCommaStr(honorPoint));
		this.m_goldRewardLabel.text = Util.IntToStrBySpecificCulture(maxScore);
		// Takes the float time directly. Most other modes cast it to int and use the HHMMSS format
		// instead.
		this.m_playTimeLabel.text = Util.GetTimeStringMMSSCC(time);
	}

	/// <summary>
	/// Counts a label up from preScore to nowScore in steps of 0.05 seconds. The step size is
	/// chosen so that roughly showTime*20 ticks cover the whole range.
	/// </summary>
	private System.Collections.IEnumerator GameOverScoreView(bool isPVP, UILabel label, int preScore, int nowScore, float showTime)
	{
		label.text = Util.NumToCommaStr(preScore);
		yield return new UnityEngine.WaitForSeconds(0.05f);
		// For example, preScore 0, nowScore 1000 and showTime 2 give a step of 1000 / 40 = 25, so
		// 40 ticks take about 2 seconds.
		float increaseValue = (float)(nowScore - preScore) / (showTime * 20f);
		float curScore = (float)preScore;
		// If nowScore is not above preScore, the loop never runs and the label jumps to the final
		// value after the first wait.
		while (curScore < (float)nowScore)
		{
			label.text = Util.CombineString(string.Empty, Util.NumToCommaStr(curScore));
			curScore += increaseValue;
			yield return new UnityEngine.WaitForSeconds(0.05f);
		}
		// Writes the exact target at the end, because float accumulation stops at the first value
		// at or above nowScore, which may not equal it.
		label.text = Util.NumToCommaStr(nowScore);
		yield break;
	}

	/// <summary>
	/// Fills the PVP panel with the win or loss banner, honor points, win streak, opponent row,
	/// league emblem and score change.
	/// </summary>
	public void SetPvpInfo(bool isWin, int totalRank, int resultRp, int honorPoint)
	{
		this.SetDungeonRewardUI(noblesse.Define.DungeonMode.PVP, isWin);
		NGUITools.SetActive(this.m_starObj.gameObject, false);
		UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
		UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
		UISprite component3 = this.dic_rewardUI[noblesse.Define.DungeonMode.PVP].transform.FindChild("League/Mark").GetComponent<UISprite>();
		UILabel component4 = this.dic_rewardUI[noblesse.Define.DungeonMode.PVP].transform.FindChild("League/Text").GetComponent<UILabel>();
		UILabel component5 = this.dic_rewardUI[noblesse.Define.DungeonMode.PVP].transform.FindChild("GetScore").GetComponent<UILabel>();
		UILabel component6 = this.dic_rewardUI[noblesse.Define.DungeonMode.PVP].transform.FindChild("CurScore").GetComponent<UILabel>();
		UILabel component7 = this.dic_rewardUI[noblesse.Define.DungeonMode.PVP].transform.FindChild("EnemyName").GetComponent<UILabel>();
		UILabel component8 = this.dic_rewardUI[noblesse.Define.DungeonMode.PVP].transform.FindChild("EnemyScore").GetComponent<UILabel>();
		// This overrides the activation done by SetDungeonRewardUI, hiding the league panel in a
		// friend battle.
		this.dic_rewardUI[noblesse.Define.DungeonMode.PVP].gameObject.SetActive((!Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle) ? true : false);
		component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
		component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
		this.m_goldRewardLabel.text = Util.CombineString(new string[]
		{
			honorPoint.ToString()
		});
		this.m_playTimeLabel.text = string.Format(LanguageManager.GetText("UiText_157"), Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.streakWinCnt);
		PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
		// The opponent row reads as "Lv." plus the level, two spaces, then the nickname.
		component7.text = Util.CombineString(new string[]
		{
			"Lv.",
			enemyData.Level.ToString(),
			"  ",
			enemyData.NickName
		});
		component8.text = string.Format(LanguageManager.GetText("UiText_158"), enemyData.m_pvpInfo.score, enemyData.m_pvpInfo.allRank);
		// When both the rank and the score change are zero, the league area shows dashes and a
		// blank emblem instead of real values.
		if (totalRank.Equals(0) && resultRp.Equals(0))
		{
			component3.spriteName = string.Empty;
			component4.text = string.Empty;
			component5.text = "-";
			component6.text = "-";
		}
		else
		{
			uint score = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.score;
			NobTableData.PVPLeagueInfoData curLeagueData = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.curLeagueData;
			component4.text = curLeagueData.leagueName;
			NobDefine.PVP_League_Grade pVPLeagueGrade = Util.GetPVPLeagueGrade(score, totalRank);
			// The emblem suffix is the league count minus the grade's enum value. For example, 5
			// leagues and a grade value of 2 give the prefix followed by 3.
			component3.spriteName = NobDefine.CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + (Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic.Count - (int)pVPLeagueGrade);
		    
            // Above 20, the format also receives resultRp - 20. For example, 25 passes 25 and 5.
            if (resultRp > 20)
			{
				component5.text = string.Format(LanguageManager.GetText("UiText_160"), resultRp, resultRp - 20);
			}
			else
			{
				component5.text = string.Format(LanguageManager.GetText("UiText_161"), resultRp);
			}
			// The count-up starts at the score before this match. The subtraction is done in long
			// so that the unsigned score cannot wrap. For example, a score of 100 with resultRp 30
			// counts from 70 to 100.
			Singleton<WorldData>.Instance.StartCoroutine(this.GameOverScoreView(true, component6, (int)((long)((ulong)score) - (long)resultRp), (int)score, 2f));
		}
	}

    /// <summary>
    /// Fills the CHAOS panel. The reward label shows honor points, the time label shows the win and
    /// loss counts, and the panel also shows the current rank and the opponent row.
    /// </summary>
    public void SetFierceBattleInfo(bool isWin, int winCount, int loseCount, int honorPoint, int rank, int score)
    {
        this.SetDungeonRewardUI(noblesse.Define.DungeonMode.CHAOS, isWin);
        NGUITools.SetActive(this.m_starObj.gameObject, false);
        UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
        UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
        UILabel component3 = this.dic_rewardUI[noblesse.Define.DungeonMode.CHAOS].transform.FindChild("UpRank").GetComponent<UILabel>();
        UILabel component4 = this.dic_rewardUI[noblesse.Define.DungeonMode.CHAOS].transform.FindChild("CurRank").GetComponent<UILabel>();
        UILabel component5 = this.dic_rewardUI[noblesse.Define.DungeonMode.CHAOS].transform.FindChild("EnemyName").GetComponent<UILabel>();
        UILabel component6 = this.dic_rewardUI[noblesse.Define.DungeonMode.CHAOS].transform.FindChild("EnemyRank").GetComponent<UILabel>();
        component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
        component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
        this.m_goldRewardLabel.text = Util.CombineString(new string[]
        {
            honorPoint.ToString()
        });
        this.m_playTimeLabel.text = string.Format(LanguageManager.GetText("UiText_339"), winCount.ToString(), loseCount.ToString());

        PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
        component5.text = Util.CombineString(new string[]
        {
            "Lv.",
            enemyData.Level.ToString(),
            "  ",
            enemyData.NickName
        });

        component4.text = string.Format(LanguageManager.GetText("UiText_159"), rank);
        // The opponent's point and rank come from the player's fierce battle target data, not from
        // the enemy PlayerData. They are formatted with the same key that PVP uses for the
        // opponent score.
        int target_rank = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_rank;
        int target_point = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_point;
        component6.text = string.Format(LanguageManager.GetText("UiText_158"), target_point, target_rank);

        // The rank-up label is forced visible and shows the score with the same format key that
        // PVP uses for a small score change.
        component3.gameObject.SetActive(true);
        component3.text = string.Format(LanguageManager.GetText("UiText_161"), score);

    }


    /// <summary>
    /// Fills the TOWER panel. The reward slot is filled from the reward table when isPost is true,
    /// otherwise from the server's end response, and nothing is filled when endData is null.
    /// </summary>
    public void SetTowerInfo(bool isWin, noblesse.Response.EndTowerDungeon endData, bool isPost)
	{
		this.SetDungeonRewardUI(noblesse.Define.DungeonMode.TOWER, isWin);
		NGUITools.SetActive(this.m_starObj.gameObject, false);
		UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
		UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
		component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
		component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
		// The value shown is the tower's last index minus 4000. For example, a LastIdx of 4012
		// displays 12.
		this.m_goldRewardLabel.text = string.Format(LanguageManager.GetText("UiText_386"), Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.TOWER).LastIdx - 4000);
		this.m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());
		if (isWin)
		{
			// The caption key depends on isPost and is set only on a win. A loss clears the
			// caption.
			string key = (!isPost) ? "UiText_165" : "UiText_164";
			this.dic_rewardUI[noblesse.Define.DungeonMode.TOWER].transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText(key);
		}
		else
		{
			this.dic_rewardUI[noblesse.Define.DungeonMode.TOWER].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
		}
		if (isPost)
		{
			// Reads the reward rows for the current mode's most recent reward index. When there is
			// exactly one row, the slot shows it using its maxAmount as the count.
			System.Collections.Generic.List<NobTableData.RewardTableData> rewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.rewardIndex);
			// Only a single tower reward is shown. With more than one, an error is logged and the
			// method returns, leaving the slot unchanged.
			if (rewardList.Count > 1)
			{
				Debuger.LogError("tower mode first reward over 1");
				return;
			}
			if (rewardList[0].category.Equals(NobDefine.ITEM_CATEGORY.Character))
			{
				CharData charData = new CharData(rewardList[0].itemIndex);
				this.m_towerSlot.SetCharData(charData, false, false, false, false);
			}
			else
			{
				ItemData itemData = new ItemData(rewardList[0].itemIndex);
				itemData.amount = rewardList[0].maxAmount;
				this.m_towerSlot.SetItemData(itemData, false, false, true);
			}
		}
		else if (endData != null)
		{
			// The same single-reward rule applies to the server list, which uses item_cnt as the
			// count.
			if (endData.reward_list.Count > 1)
			{
				Debuger.LogError("tower mode first reward over 1");
				return;
			}
			if (endData.reward_list[0].is_character)
			{
				CharData charData2 = new CharData(endData.reward_list[0].item_id);
				this.m_towerSlot.SetCharData(charData2, false, false, false, false);
			}
			else
			{
				ItemData itemData2 = new ItemData(endData.reward_list[0].item_id);
				itemData2.amount = endData.reward_list[0].item_cnt;
				this.m_towerSlot.SetItemData(itemData2, false, false, true);
			}
		}
	}

	/// <summary>
	/// Fills the daily result. The reward label shows text chosen by the stage's level, and each
	/// server reward fills the slot with the same index.
	/// </summary>
	public void SetDailyInfo(bool isWin, noblesse.Response.EndDailyDungeon endData)
	{
		this.SetDungeonRewardUI(noblesse.Define.DungeonMode.DAILY, isWin);
		UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
		UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
		component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
		component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
		// The stage index comes from the map table entry for the mode's most recent map.
		int stageIndex = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx).stageIndex;
		string key = string.Empty;
		switch (stageIndex)
		{
		case 1:
			key = "UiText_166";
			break;
		case 2:
			key = "UiText_167";
			break;
		case 3:
			key = "UiText_168";
			break;
		case 4:
			key = "UiText_169";
			break;
		case 5:
			key = "UiText_170";
			break;
		// A stage index outside 1 to 5 is logged, and the label is then looked up with an empty
		// key.
		default:
			Debuger.LogError("undefined level : " + stageIndex);
			break;
		}
		this.m_goldRewardLabel.text = LanguageManager.GetText(key);
		this.m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());
		if (endData != null)
		{
			// Reward entry i goes to slot i, as a character when is_character is set, otherwise as
			// an item with item_cnt as its amount.
			for (int i = 0; i < endData.reward_list.Count; i++)
			{
				if (endData.reward_list[i].is_character)
				{
					CharData charData = new CharData(endData.reward_list[i].item_id);
					this.m_rewardList[i].SetCharData(charData, false, false, false, false);
				}
				else
				{
					ItemData itemData = new ItemData(endData.reward_list[i].item_id);
					itemData.amount = endData.reward_list[i].item_cnt;
					this.m_rewardList[i].SetItemData(itemData, false, false, true);
				}
			}
		}
	}

	/// <summary>
	/// Matches the daily flow, except that the reward label shows the player's current secret
	/// stamina count.
	/// </summary>
	public void SetSecretInfo(bool isWin, noblesse.Response.EndSecretDungeon endData)
	{
		this.SetDungeonRewardUI(noblesse.Define.DungeonMode.SECRET, isWin);
		UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
		UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
		component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
		component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
		int num = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount;
		this.m_goldRewardLabel.text = string.Format(LanguageManager.GetText("UiText_156"), num);
		this.m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());
		if (endData != null)
		{
			for (int i = 0; i < endData.reward_list.Count; i++)
			{
				if (endData.reward_list[i].is_character)
				{
					CharData charData = new CharData(endData.reward_list[i].item_id);
					this.m_rewardList[i].SetCharData(charData, false, false, false, false);
				}
				else
				{
					ItemData itemData = new ItemData(endData.reward_list[i].item_id);
					itemData.amount = endData.reward_list[i].item_cnt;
					this.m_rewardList[i].SetItemData(itemData, false, false, true);
				}
			}
		}
	}

	public void SetGuildRaidInfo(bool isWin, int totalDamage, long stackDamage, int guildCoin)
	{
		// Clears the practice flag before the screen is built, so the state does not carry over to
		// the next raid entry.
		Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice = false;
		this.SetDungeonRewardUI(noblesse.Define.DungeonMode.GUILD_RAID, isWin);
		NGUITools.SetActive(this.m_starObj.gameObject, false);
		UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
		UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
		UILabel component3 = this.dic_rewardUI[noblesse.Define.DungeonMode.GUILD_RAID].transform.FindChild("Damage").GetComponent<UILabel>();
		UILabel component4 = this.dic_rewardUI[noblesse.Define.DungeonMode.GUILD_RAID].transform.FindChild("BG_GuildCoin/Count").GetComponent<UILabel>();
		this.dic_rewardUI[noblesse.Define.DungeonMode.GUILD_RAID].gameObject.SetActive(true);
		component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
		component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
		// The reward label shows the accumulated damage as a long. The Damage label below shows
		// this run's total.
		this.m_goldRewardLabel.text = Util.IntToStrBySpecificCulture(stackDamage);
		this.m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());
		component3.text = Util.IntToStrBySpecificCulture(totalDamage);
		component4.text = string.Format(LanguageManager.GetText("UiText_156"), guildCoin);
		// The count-up starts from 0 and overwrites the Damage text set just above, ending on the
		// same total about 2 seconds later.
		Singleton<WorldData>.Instance.StartCoroutine(this.GameOverScoreView(true, component3, 0, totalDamage, 2f));
	}

	/// <summary>
	/// Fills the guild PVP panel with the outcome text, the score string as given, the total score,
	/// the opponent's leader portrait and a remaining-HP gauge.
	/// </summary>
	public void SetGuildPVPInfo(bool isWin, string colectScore, int totalScore, int beforeHP, int curHP)
	{
        noblesse.Define.DungeonMode dungeonMode = noblesse.Define.DungeonMode.PVP_GUILD;
        this.SetDungeonRewardUI(dungeonMode, isWin);
		UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
		UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
		component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
		component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
		NGUITools.SetActive(this.m_starObj.gameObject, false);
		UILabel component3 = this.dic_rewardUI[dungeonMode].transform.FindChild("LabelWin").GetComponent<UILabel>();
		UILabel component4 = this.dic_rewardUI[dungeonMode].transform.FindChild("LabelScore").GetComponent<UILabel>();
		UILabel component5 = this.dic_rewardUI[dungeonMode].transform.FindChild("LabelTotal").GetComponent<UILabel>();
		UILabel component6 = this.dic_rewardUI[dungeonMode].transform.FindChild("LabelName").GetComponent<UILabel>();
		UISprite component7 = this.dic_rewardUI[dungeonMode].transform.FindChild("SpriteChar").GetComponent<UISprite>();
		UnityEngine.GameObject killObj = this.dic_rewardUI[dungeonMode].transform.FindChild("ObjKill").gameObject;
		string key = (!isWin) ? "UiText_172" : "UiText_171";
		component3.text = LanguageManager.GetText(key);
		component4.text = colectScore;
		component5.text = string.Format(LanguageManager.GetText("UiText_173"), Util.NumToCommaStr(totalScore));
		PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
		component6.text = enemyData.NickName;
		// The kill marker appears only when the opponent's HP reached exactly 0.
		killObj.SetActive(curHP == 0);

		// Looks up the portrait through the enemy guild's battle member leader item. A missing
		// table entry only logs an error and leaves the previous sprite in place.
		NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.leaderInfo.item_id);
		if (charData != null)
		{
			component7.spriteName = charData.basePath;
		}
		else
		{
			UnityEngine.Debug.LogError("enemy leader data not found");
		}
		// Passing true includes inactive sprites, so pips hidden by an earlier result can be shown
		// again. GetComponentsInChildren also returns guageFront's own UISprite first, if it has
		// one.
		UISprite[] componentsInChildren = this.dic_rewardUI[dungeonMode].transform.FindChild("guageFront").GetComponentsInChildren<UISprite>(true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			UnityEngine.GameObject gameObject = componentsInChildren[i].gameObject;
			// The first curHP pips stay on and the rest are hidden. For example, curHP 2 with
			// three pips shows pips 0 and 1.
			if (i < curHP)
			{
				gameObject.SetActive(true);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
		// This mode shows nothing in the shared reward and time labels.
		this.m_goldRewardLabel.text = string.Empty;
		this.m_playTimeLabel.text = string.Empty;
	}

	/// <summary>
	/// Fills the power warfare panel. It shows an optional item reward, the buff rate, the points
	/// won, and the area and total points with this match's gain.
	/// </summary>
	public void SetPowerWarfareInfo(bool isWin, float buffRate, int winPoint, int getPoint, int areaIdx, int areaPoint, long totalPoint, int rewardIndex, int rewardCount)
	{
        noblesse.Define.DungeonMode dungeonMode = noblesse.Define.DungeonMode.WARFARE;
        this.SetDungeonRewardUI(dungeonMode, isWin);

        UnityEngine.Transform transform = this.dic_rewardUI[dungeonMode].transform;
		UISprite component = this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>();
		UISprite component2 = this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>();
		UILabel component3 = transform.FindChild("BuffRate").GetComponent<UILabel>();
		UILabel component4 = transform.FindChild("WinPoint").GetComponent<UILabel>();
		UILabel component5 = transform.FindChild("GetPoint").GetComponent<UILabel>();
		UILabel component6 = transform.FindChild("AreaLabel").GetComponent<UILabel>();
		UILabel component7 = transform.FindChild("AreaPoint").GetComponent<UILabel>();
		UILabel component8 = transform.FindChild("TotalPoint").GetComponent<UILabel>();
		// The icon and count are cleared first and set again only for a positive reward index
		// whose item has table data.
		this.m_spRewardIcon.spriteName = string.Empty;
		this.m_goldRewardLabel.text = string.Empty;
		if (rewardIndex > 0)
		{
			ItemData itemData = new ItemData(rewardIndex);
			if (itemData.tableData != null)
			{
				this.m_spRewardIcon.spriteName = itemData.tableIndex.ToString();
				this.m_goldRewardLabel.text = Util.IntToStrBySpecificCulture(rewardCount);
			}
		}
		this.m_playTimeLabel.text = Util.GetTimeStringMMSSCC(DungeonManager.Instance.GetPlayTime());
		component.spriteName = ((!isWin) ? "Dun_Result_Lose" : "Dun_Result_Win");
		component2.spriteName = ((!isWin) ? "Text_Result_Lose" : "Text_Result_Win");
		// N0 rounds to a whole number, so a buff rate of 12.6 shows as "13%".
		component3.text = Util.CombineString(new string[]
		{
			buffRate.ToString("N0"),
			"%"
		});
		component4.text = string.Format(LanguageManager.GetText("UiText_357"), winPoint.ToString());
		component5.text = Util.CombineString(new string[]
		{
			": ",
			string.Format(LanguageManager.GetText("UiText_357"), getPoint.ToString())
		});
		component6.text = string.Format(LanguageManager.GetText("AreaWarTxt_56"), areaIdx.ToString());
		// Shows the previous value plus the gain in NGUI green markup. For example, areaPoint 150
		// and getPoint 30 build "120[00ff00ff](+30)[-]".
		string text = Util.CombineString(new string[]
		{
			(areaPoint - getPoint).ToString(),
			"[00ff00ff](+",
			getPoint.ToString(),
			")",
			"[-]"
		});
		component7.text = string.Format(LanguageManager.GetText("UiText_357"), text);
		// Uses the same layout for the total. totalPoint is a long, so the difference is computed
		// in long.
		string text2 = Util.CombineString(new string[]
		{
			(totalPoint - getPoint).ToString(),
			"[00ff00ff](+",
			getPoint.ToString(),
			")",
			"[-]"
		});
		component8.text = string.Format(LanguageManager.GetText("UiText_357"), text2);
	}

	/// <summary>
	/// Applies the shared end-of-run state for the current mode: which blocks are visible, the
	/// character experience gain, the account level and gauge, and the statistics data. It stores
	/// the reward list that Show later uses for a story win.
	/// </summary>
	public void Set(bool isWin, System.Collections.Generic.List<noblesse.Common.HeroExpInfo> hero_exp_list, System.Collections.Generic.List<noblesse.Common.ItemInfo> reward_list, int totalHeroExp, int totalActExp)
	{
		this.SetDungeonRewardUI(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode, isWin);
		bool flag = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.PVP);
		bool flag2 = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.STORY);
		// In STORY mode the experience block shows only on a win. Other modes hide it, and in a
		// friend battle they also hide both reward backgrounds.
		if (flag2)
		{
			NGUITools.SetActive(this.m_expObj.gameObject, isWin);
		}
		else
		{
			NGUITools.SetActive(this.m_expObj.gameObject, false);
			NGUITools.SetActive(this.m_rewardBackObj.gameObject, (!Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle) ? true : false);
			NGUITools.SetActive(this.m_rewardUnderBackObj.gameObject, (!Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle) ? true : false);
		}
		NGUITools.SetActive(this.m_starObj.gameObject, (flag2 && isWin) ? true : false);
		// The reward block is hidden only on a story loss. On a story loss the lose picture takes
		// its place.
		NGUITools.SetActive(this.m_rewardObj.gameObject, !flag2 || isWin);
		// The banner is set to the win sprite here whatever the outcome. A mode setter can replace
		// it with the lose sprite.
		this.m_rewardObj.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "Dun_Result_Win";
		this.m_rewardObj.transform.FindChild("Sprite/Result").GetComponent<UISprite>().spriteName = ((!flag2) ? "Text_Result_Win" : string.Empty);
		NGUITools.SetActive(this.m_loseObj.gameObject, !isWin && flag2);
		NGUITools.SetActive(this.m_statisticsButton.gameObject, flag2);
		// PVP takes this branch even on a loss, so its experience and reward data are still shown.
		if (isWin || flag)
		{
			this.m_hero_exp_list = hero_exp_list;
			this.m_reward_list = reward_list;
			for (int i = 0; i < this.m_charSlot.Length; i++)
			{
				// A positive totalHeroExp is passed to every slot. Otherwise each slot gets the
				// map's account experience reward.
				if (totalHeroExp > 0)
				{
					this.m_charSlot[i].UpdateSlot(totalHeroExp);
				}
				else
				{
					this.m_charSlot[i].UpdateSlot(DungeonManager.Instance.MapManager.GetMapInfo().rewardAccountExp);
				}
			}
			int level = Singleton<WorldData>.Instance.m_playerData.Level;
			int exp = Singleton<WorldData>.Instance.m_playerData.Exp;
			int maxExp = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(level).maxExp;
			this.m_userLevel.text = Util.CombineString(new string[]
			{
				"Lv.",
				level.ToString()
			});
			if (totalActExp > 0)
			{
				this.m_userExp.text = Util.CombineString(new string[]
				{
					"+",
					Util.IntToStrBySpecificCulture(totalActExp)
				});
			}
			else
			{
				this.m_userExp.text = Util.CombineString(new string[]
				{
					"+",
					"0"
				});
			}
			// A max experience of 0 shows an empty gauge instead of dividing by zero.
			if (maxExp == 0)
			{
				this.m_userExpGauge.fillAmount = 0f;
				this.m_userExpRate.text = "0%";
			}
			else
			{
				// For example, exp 450 out of 1000 gives a fill of 0.45 and the text "45.00%".
				float fillAmount = (float)exp / (float)maxExp;
				this.m_userExpGauge.fillAmount = fillAmount;
				this.m_userExpRate.text = Util.CombineString(new string[]
				{
					(fillAmount * 100f).ToString("N2"),
					"%"
				});
			}
		}
		else if (!flag2)
		{
			// Reached only on a loss outside PVP and STORY. It swaps the title sprite to the fail
			// version.
			base.transform.FindChild("WinText").GetComponent<UISprite>().spriteName = "Text_Fail";
		}
		this.m_statisticsWindow.SetData();
		// Non-story modes open the statistics window at once. Story relies on the statistics
		// button shown above.
		if (!flag2)
		{
			this.m_statisticsWindow.Show();
		}
	}

	/// <summary>
	/// Activates the screen and plays the clear or fail sound. On a win it also fills the story
	/// rewards, starts the star animation and opens the level-up window when the account level
	/// rose.
	/// </summary>
	public void Show(bool isWin)
	{
		NGUITools.SetActive(base.gameObject, true);
		if (isWin)
		{
			if (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.STORY))
			{
				this.SetRewardList();
			}
			// This coroutine runs on this object, so deactivating the screen stops it partway
			// through.
			base.StartCoroutine(this.StartStarEffect());
			// The level-up window appears when the level recorded at dungeon entry is below the
			// current level. It receives both levels.
			if (DungeonManager.Instance.EntryLevel < Singleton<WorldData>.Instance.m_playerData.Level)
			{
				if (null == this.m_levelupWindow)
				{
					this.m_levelupWindow = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/LevelupWindow").GetComponent<UILevelupWindow>();
					this.m_levelupWindow.Init(this);
				}
				this.m_levelupWindow.Show(DungeonManager.Instance.EntryLevel, Singleton<WorldData>.Instance.m_playerData.Level);
			}
			Singleton<SoundManager>.Instance.PlayUISound("ui_stageclear", 0f, 1f);
		}
		else
		{
            Singleton<SoundManager>.Instance.PlayUISound("ui_stagefail", 0f, 1f);
        }
	}

	/// <summary>
	/// Shows the story rewards stored by Set. Each slot starts cleared and hidden, and only as many
	/// slots as there are remaining rewards are shown again.
	/// </summary>
	private void SetRewardList()
	{
		for (int i = 0; i < this.m_rewardList.Count; i++)
		{
			this.m_rewardList[i].SetItemData(null, false, false, true);
			NGUITools.SetActive(this.m_rewardList[i].gameObject, false);
		}
		if (this.m_reward_list != null && this.m_reward_list.Count > 0)
		{
			// When the map grants gold, the last entry is treated as the gold reward. Its count
			// goes to the reward label and it is removed, so the loop sees only the item rewards.
			// For example, [A, B, Gold] shows Gold's count and fills slots 0 and 1.
			if (DungeonManager.Instance.MapManager.GetMapInfo().rewardGold > 0)
			{
				string text = Util.IntToStrBySpecificCulture(this.m_reward_list[this.m_reward_list.Count - 1].item_cnt);
				this.m_goldRewardLabel.text = Util.CombineString(new string[]
				{
					text
				});
				this.m_playTimeLabel.text = Util.GetTimeStringHHMMSS((int)DungeonManager.Instance.GetPlayTime());
				this.m_reward_list.RemoveAt(this.m_reward_list.Count - 1);
			}
			else
			{
				this.m_goldRewardLabel.text = "0";
			}
            System.Collections.Generic.List<int> storyRewardList = Singleton<WorldData>.Instance.m_playerData.GetStoryRewardList();
			for (int j = 0; j < this.m_reward_list.Count; j++)
			{
				// Entry j uses story reward box j only when that value exists and is positive.
				// Otherwise 0 means no box reveal.
				int num = (storyRewardList == null || j >= storyRewardList.Count || storyRewardList[j] <= 0) ? 0 : storyRewardList[j];
				NGUITools.SetActive(this.m_rewardList[j].gameObject, true);
				base.StartCoroutine(this.SetSlot(j, this.m_reward_list[j], num));
			}
            // The stored box list is cleared after use, so a later result does not reuse it.
            Singleton<WorldData>.Instance.m_playerData.SetStoryRewardList(null);
		}
		else
		{
			this.m_goldRewardLabel.text = "0";
		}
	}

	/// <summary>
	/// With a box index, the slot first shows that box as one unit. After 2 + 0.3*slotIndex seconds
	/// it attaches the reveal effect and swaps in the real reward, so slot 0 waits 2.0 seconds and
	/// slot 2 waits 2.6 seconds. Without a box, the reward shows at once.
	/// </summary>
	private System.Collections.IEnumerator SetSlot(int slotIndex, noblesse.Common.ItemInfo itemInfo, int boxIndex)
	{
		if (boxIndex > 0)
		{
			ItemData itemData = new ItemData(boxIndex);
			itemData.amount = 1;
			this.m_rewardList[slotIndex].SetItemData(itemData, false, false, true);
			yield return new UnityEngine.WaitForSeconds(2f + 0.3f * (float)slotIndex);
			UnityEngine.GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Slot_Reward");
			UIParticle uiParticle = effect.AddComponent<UIParticle>();
			uiParticle.BackWidget = base.transform.FindChild("Reward/dummy").GetComponent<UISprite>();
			// The effect is parented to the slot and its local scale and position are reset so
			// that it centres on the slot.
			effect.transform.parent = this.m_rewardList[slotIndex].transform;
			effect.transform.localScale = UnityEngine.Vector3.one;
			effect.transform.localPosition = UnityEngine.Vector3.zero;
		}
		if (itemInfo.is_character)
		{
			CharData charData = new CharData(itemInfo);
			this.m_rewardList[slotIndex].SetCharData(charData, false, false, false, false);
		}
		else
		{
			ItemData itemData2 = new ItemData(itemInfo.item_id);
			itemData2.amount = itemInfo.item_cnt;
			this.m_rewardList[slotIndex].SetItemData(itemData2, false, false, true);
		}
		yield break;
	}

	/// <summary>
	/// Reveals one star per star earned, in order, then starts the fire effect. The star background
	/// effect is added only for three stars in STORY or TOWER.
	/// </summary>
	private System.Collections.IEnumerator StartStarEffect()
	{
		int starCount = (int)DungeonManager.Instance.StarCount;
		// All three stars are hidden first, so a replayed screen never keeps stars from an earlier
		// result.
		for (int idx = 0; idx < 3; idx++)
		{
			string path = Util.CombineString("Back", idx.ToString(), "/Star");
			UISprite starImage = this.m_starObj.FindChild(path).GetComponent<UISprite>();
			NGUITools.SetActive(starImage.gameObject, false);
		}
		for (int idx2 = 0; idx2 < 3; idx2++)
		{
			// Star idx is shown while idx is below starCount. For example, starCount 2 reveals
			// stars 0 and 1 and leaves star 2 hidden.
			bool isShow = idx2 <= starCount - 1;
			if (isShow)
			{
				string path2 = Util.CombineString("Back", idx2.ToString(), "/Star");
				UISprite starImage2 = this.m_starObj.FindChild(path2).GetComponent<UISprite>();
				NGUITools.SetActive(starImage2.gameObject, true);
				// Each star starts at triple size. Over 0.3 seconds iTween scales it to normal and
				// rotates it by -180 degrees, then its equip effect turns on and the next star
				// waits another 0.2 seconds.
				starImage2.transform.localScale = new UnityEngine.Vector3(3f, 3f, 1f);
				System.Collections.Hashtable scaleHash = new System.Collections.Hashtable();
				scaleHash.Add("scale", UnityEngine.Vector3.one);
				scaleHash.Add("islocal", true);
				scaleHash.Add("time", 0.3f);
				scaleHash.Add("easetype", iTween.EaseType.easeInQuad);
				iTween.ScaleTo(starImage2.gameObject, scaleHash);
				System.Collections.Hashtable rotHash = new System.Collections.Hashtable();
				rotHash.Add("z", -180f);
				rotHash.Add("time", 0.3f);
				rotHash.Add("islocal", true);
				rotHash.Add("easetype", iTween.EaseType.easeInQuad);
				iTween.RotateAdd(starImage2.gameObject, rotHash);
				yield return new UnityEngine.WaitForSeconds(0.3f);
				this.m_starEffect[idx2].SetActive(true);
				yield return new UnityEngine.WaitForSeconds(0.2f);
			}
		}
		this.m_fireEffect.gameObject.SetActive(true);
		if (starCount >= 3)
		{
			if (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.STORY) || Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.TOWER))
			{
				this.m_starBackEffect.gameObject.SetActive(true);
			}
		}
		yield break;
	}

	/// <summary>
	/// Only re-enables the main button's input. It does not change whether the button is shown.
	/// </summary>
	public void ShowMainButton()
	{
		this.m_mainButton.isEnabled = true;
	}

	private void OnClickStatistics()
	{
		this.m_statisticsWindow.Show();
	}

	/// <summary>
	/// Runs the review check before leaving, so that the flag is already set when the lobby loads.
	/// </summary>
	private void OnClickMain()
	{
		this.CheckReviewPopup();
		DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE);
	}

	/// <summary>
	/// Returns to the lobby with the stage selection screen for the current StageData mode. Only
	/// STORY runs the review check, and an unknown mode just logs and stays.
	/// </summary>
	private void OnClickSelect()
	{
		switch (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode)
		{
		case noblesse.Define.DungeonMode.STORY:
			this.CheckReviewPopup();
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY_STAGE);
			break;
		case noblesse.Define.DungeonMode.TOWER:
            DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER_STAGE);
			break;
		case noblesse.Define.DungeonMode.SECRET:
            DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET_STAGE);
			break;
		case noblesse.Define.DungeonMode.PVP:
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP_STAGE);
			break;
		case noblesse.Define.DungeonMode.DAILY:
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY_STAGE);
			break;
		case noblesse.Define.DungeonMode.WAVE:
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE_STAGE);
			break;
		case noblesse.Define.DungeonMode.GUILD_RAID:
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE);
			break;
		case noblesse.Define.DungeonMode.CHAOS:
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE);
			break;
		case noblesse.Define.DungeonMode.PVP_GUILD:
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILD_BATTLE_STAGE);
			break;
		case noblesse.Define.DungeonMode.WARFARE:
			DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_POWER_WARFARE);
			break;
		default:
			Debuger.Log("undefined type :: " + Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode);
			break;
		}
	}

	/// <summary>
	/// Sets the review prompt flag only in STORY, on a map whose table index is at least 40, and
	/// when the stored preference is still false. It does not write the preference itself.
	/// </summary>
	private void CheckReviewPopup()
	{
		if (!Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.STORY))
		{
			return;
		}
		if (DungeonManager.Instance.MapManager.GetMapInfo().tableIndex < 40)
		{
			return;
		}
		if (BetterPlayerPrefs.GetBool("isShowReviewPopup", false))
		{
			return;
		}
		Singleton<WorldData>.Instance.m_currentUi.showReview = true;
	}

	private void OnClickReplay()
	{
		// Restores the normal time scale before leaving. This mode comes from DungeonManager,
		// unlike OnClickSelect, which reads StageData.
		UnityEngine.Time.timeScale = 1f;
		DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonMode(DungeonManager.Instance.Mode));
	}

	private void OnClickNext()
	{
		// Only STORY and TOWER have a next stage. When nextIndex is 0 or less, a toast is shown
		// and the screen stays.
		if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.STORY) || DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.TOWER))
		{
			int nextIndex = DungeonManager.Instance.MapManager.GetMapInfo().nextIndex;
			if (nextIndex <= 0)
			{
				CommonMsgBox.ShowToastMessageByStringKey("StoryExcept.01");
				return;
			}
			UnityEngine.Time.timeScale = 1f;
			// The mode and the recent map are set to the next stage before GoToMain, so that the
			// reservation opens on that stage.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonManager.Instance.Mode;
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(DungeonManager.Instance.Mode, nextIndex);
			DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonMode(DungeonManager.Instance.Mode));
		}
	}

	private void OnClickGotoCharacter()
	{
		DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.CHARACTER_INFO);
	}

	private void OnClickGotoShop()
	{
		DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_RUBY);
	}

    /// <summary>
    /// Handles the back action. In a friend PVP battle it goes straight to the lobby. In STORY it
    /// closes the open statistics window, or else the open level-up window, one per call. Otherwise
    /// it behaves like the select button. For example, with both windows open it takes three calls
    /// to leave.
    /// </summary>
    public void OnClickEscape(noblesse.Define.DungeonMode mode)
	{
		bool flag = true;
		if (mode.Equals(noblesse.Define.DungeonMode.PVP) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
		{
			this.OnClickFriendBattleMain();
			flag = false;
		}
		else if (mode.Equals(noblesse.Define.DungeonMode.STORY))
		{
			if (null != this.m_statisticsWindow && this.m_statisticsWindow.gameObject.activeSelf)
			{
				NGUITools.SetActive(this.m_statisticsWindow.gameObject, false);
				flag = false;
			}
			else if (null != this.m_levelupWindow && this.m_levelupWindow.gameObject.activeSelf)
			{
				this.m_levelupWindow.OnClickClose();
				flag = false;
			}
		}

		if (flag)
		{
			this.OnClickSelect();
		}
    }

    /// <summary>
    /// Creates the level-up window on first request, the same way Show does, and returns that
    /// shared instance afterwards.
    /// </summary>
    public UILevelupWindow GetLevelupWindow()
	{
		if (null == this.m_levelupWindow)
		{
			this.m_levelupWindow = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/LevelupWindow").GetComponent<UILevelupWindow>();
			this.m_levelupWindow.Init(this);
		}
		return this.m_levelupWindow;
	}

	/// <summary>
	/// Returns the window created in Init. Before Init it is null.
	/// </summary>
	public UIStatisticsWindow GetStatisticWindow()
	{
		return this.m_statisticsWindow;
	}
}
