using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prologue battle of the TutorialDungeon step (map 100001), fought before the account has
/// heroes: the team is the map's guest characters (dummyList at dummyLevel) and fights on its own,
/// with the dungeon's own buttons hidden. Winning or the skip button ends the step; nothing is sent
/// to the server and no result is shown.
/// </summary>
public class DungeonManager_Tutorial0 : DungeonManager
{
	private bool m_isTutorialEnd = false;

	public override void Init()
	{
		base.Init();
		UIManager.SetTutorialUI();
		SetAutoType(AUTO_TYPE.MOVE_SKILL);

		NoblessButton skipButton = UIManager.GetTutorialSkipButton();
		skipButton.gameObject.SetActive(true);
		skipButton.setMethod(gameObject, "EndTutorial");
	}

	protected override void LoadPlayCharacters()
	{
		NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
		if (mapInfo.dummyList.Count <= 0)
		{
			base.LoadPlayCharacters();
			return;
		}

		Vector3 startPos = MapManager.GetWayPosition(0, 0);
		Vector3 startForward = MapManager.GetStartDirection();
		for (int i = 0; i < mapInfo.dummyList.Count && i < NobDefine.Constant.MY_DECK_COUNT; ++i)
		{
			CharData charData = new CharData(mapInfo.dummyList[i]);
			charData.level = mapInfo.dummyLevel;

			GameObject charObj = LoadChar(charData);
			charObj.tag = "Player";
			CharacterBase charBase = charObj.AddComponent<CharacterBase>();
			charBase.InitTutorialCharacter(charData, TEAM_TYPE.MYTEAM, this, false);
			charBase.DeckPos = (NobDefine.DECK_POS)(i + 1);
			charBase.Position = GetDeckPosition(startPos, startForward, charBase.DeckPos, DECK_POS_GAP);
			charBase.Transform.forward = startForward;
			m_myCharList.Add(charBase);
		}
	}

	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
	{
		// The prologue cannot be lost: the team's deaths are not passed on.
		if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
		{
			return;
		}
		base.OnDieCharacter(cb, sender);
	}

	protected override void SendEnd()
	{
		EndTutorial();
	}

	private void EndTutorial()
	{
		if (m_isTutorialEnd)
		{
			return;
		}

		m_isTutorialEnd = true;
		UIManager.GetTutorialSkipButton().gameObject.SetActive(false);
		Singleton<TutorialManager>.Instance.EndStep(null);
	}
}
