/*
 * Shows one story stage tile. Init caches child widgets and routes the Cover button's click to
 * OnClickItem; SetData stores the stage and redraws through Draw; a click hands this renderer to
 * the callback given at Init. Enabled state, star count and map info persist between calls, and
 * Init must come before SetData.
 */
using System;
using UnityEngine;

public class StoryStageItemRenderer : MonoBehaviour
{	
	UIButtonMessage m_btn;
	GameObject m_TweenGroup;
	UISprite m_bg;
	UITexture m_BossImage;
	UITexture m_BossImageShadow;
	GameObject m_BossIcon;
	Transform m_stars;
	UILabel m_lbStageIdx;
	
	Action<StoryStageItemRenderer> m_action = null;
	int m_starsCnt = 0;
	bool m_isEnable =false;
	NobTableData.MapInfoData m_mapInfo;
	int default_depth = 6;
	int default_bg_offset = 150;

    public bool isSelectable { get { return m_isEnable; } }
    public NobTableData.MapInfoData MapInfo { get { return m_mapInfo; } }

	public void Init(Action<StoryStageItemRenderer> action, int depth)
	{
		// Panel depth is offset by 6 over the caller's value, e.g. 10 gives 16.
		GetComponent<UIPanel>().depth = depth + default_depth;
		m_action = action;
		
		m_btn = transform.FindChild("Cover").GetComponent<UIButtonMessage>();
		m_btn.target = gameObject;
		m_btn.functionName = "OnClickItem";
		
		m_BossImageShadow = transform.FindChild("BossImageShadow").GetComponent<UITexture>();
		
		
		m_TweenGroup = transform.FindChild("TweenGroup").gameObject;
		
		m_bg = m_TweenGroup.transform.FindChild("BG").GetComponent<UISprite>();
		m_BossImage = m_TweenGroup.transform.FindChild("BossImage").GetComponent<UITexture>();
		m_lbStageIdx = m_TweenGroup.transform.FindChild("Label").GetComponent<UILabel>();
		m_BossIcon = m_TweenGroup.transform.FindChild("BossIcon").gameObject;
		
		m_BossImage.mainTexture = null;
		m_BossImageShadow.mainTexture = null;

		m_BossIcon.SetActive(false);
		m_stars =m_TweenGroup.transform.FindChild("stars");
		SetStars(0);
	}	
	
	public void SetData(NobTableData.MapInfoData info, bool in_isEnable, int offsetCnt, int starCnt)
	{
		m_isEnable = in_isEnable;
		m_starsCnt = starCnt;
		m_mapInfo = info;	
		Draw(offsetCnt);
	}
	
	void Draw(int offsetCnt)
	{
		m_btn.enabled = m_isEnable;

		// Includes inactive widgets so hidden children fade too; disabled tiles tween to dark grey
		// over 0.2 seconds.
		UIWidget[] widgets = m_TweenGroup.GetComponentsInChildren<UIWidget>(true);
		foreach( UIWidget widget in widgets)
		{
			TweenColor.Begin(widget.gameObject, 0.2f, m_isEnable ? Color.white : new Color(0.2f, 0.2f, 0.2f));
		}

		m_lbStageIdx.text = m_mapInfo.groupIndex + " - " + m_mapInfo.stageIndex;
		
		SetStars(m_starsCnt);

		// The background number is the second underscore-separated part of sceneName, so it must
		// parse as an int; 8 or more switches to the atlas with suffix 1, e.g. 9 gives
		// StageIconBig_9 from At_StageSelectBackground1.
		int bgIdx = int.Parse(m_mapInfo.sceneName.Split('_')[1]);
		m_bg.spriteName = "StageIconBig_" + bgIdx;
		m_bg.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_StageSelectBackground" + ( bgIdx >= 8 ? "1" : string.Empty));
		
		Vector3 bgPos = Vector3.zero;
		// The background slides left by offsetCnt tiles of 150 plus half a tile, e.g. offsetCnt 2
		// gives x = -375.
		bgPos.x = -( offsetCnt * default_bg_offset + default_bg_offset/2);

			
		m_bg.transform.localPosition = bgPos;
		if (m_mapInfo.showBossIcon)
		{
			string bossImageName = string.Empty;
			NobTableData.MonsterData bossTableData = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(m_mapInfo.BossIndex);
			// The boss art path comes from the monster's character row; a missing monster gives an
			// empty path.
			bossImageName = bossTableData == null ? string.Empty : Singleton<WorldData>.Instance.m_tableLoader.GetCharData(bossTableData.charIndex).basePath;

			// With an empty path the textures and boss icon keep whatever they held before.
			if (!string.IsNullOrEmpty(bossImageName) )
			{
				Texture2D mat = ResourcesLoader.Load("UITexture/Character/" + bossImageName) as Texture2D;
				m_BossImage.mainTexture = mat;
				m_BossImageShadow.mainTexture = mat;
				m_BossIcon.SetActive(true);
			}
		}
		else
		{
			m_BossImage.mainTexture = null;
			m_BossImageShadow.mainTexture = null;
			m_BossIcon.SetActive(false);
		}
	}
	
	void OnClickItem()
	{
		if (m_action != null)
		{
			m_action(this);
			Singleton<SoundManager>.Instance.PlayUISound("ui_stageselect", 0f, 1f);
		}
		else
		{
			Debuger.Log("not found callback");
		}
	}
	
	public void SetStars(int cnt)
	{
		m_starsCnt = cnt;
		// Always three stars: the first cnt use STAR01 and the rest STAR02, so 0 empties all of
		// them and 3 or more fills all of them.
		for(int i=0; i<3; ++i)
		{
			int starType = i < m_starsCnt ? 1 : 2;
			m_stars.FindChild("star " + i).GetComponent<UISprite>().spriteName = "STAR0" + starType;	
		}
	}
	
	void OnDestroy()
	{
		// With the callback cleared, nothing is invoked for this tile after it is destroyed.
		m_action = null;
	}
}
