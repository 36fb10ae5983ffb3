/*
 * Plays a 17-frame skill cut-in for a character. ShowRipEffect places the widget according to the
 * skill's camera effect type, draws frame 1 and starts the UpdateFrame coroutine. That coroutine
 * advances one frame per delay until it passes frame 17, then hides the widget. Each frame swaps
 * the background sprite and the mask texture that clips the character portrait. GetFrameRate
 * reports progress as a number that the skill name banner polls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobTableData;

public class UIRipEffect : MonoBehaviour 
{
	#region MANBER_CONSTANT
	/// <summary>
	/// Frame 9 holds for 1 second instead of 0.05, so a full run waits 16 × 0.05 + 1.0 = 1.8
	/// seconds.
	/// </summary>
	const float FRAME_DELAY = 0.05f;
	const int MAX_FRAME = 17;
	const int IMPACT_FRAME = 9;
	#endregion
	#region TYPE_DEFINE
	public enum RipEffect_Type
	{
		Left,
		Right
	}
	#endregion
	#region MEMBER_VARIBALES
	Transform m_transform;
	
	CharacterBase m_curCharacter;
	int m_curFrame;
	
	/// <summary>
	/// Keyed by frame number 1 to 17, matching the Mask1 to Mask17 texture names; an entry is null
	/// when that texture did not load.
	/// </summary>
	Dictionary<int, Texture2D> m_maskTextureList;
	
	UIPanel m_maskPanel;
	UISprite m_backSprite;
	UISprite m_charSprite;
	#endregion
	#region PUBLIC_METHOD
	public void Init( DungeonManager dungeonManager )
	{
		m_transform = transform;
		
		m_maskPanel = m_transform.FindChild( "MaskPanel" ).GetComponent<UIPanel>() ;
		m_backSprite = m_transform.FindChild( "Background" ).GetComponent<UISprite>();
		m_charSprite = m_maskPanel.transform.FindChild( "Character" ).GetComponent<UISprite>();
		
		m_curFrame = 0;
		
		
		LoadMaskTextures();
		
		SetActive(false);
	}
	public void SetActive( bool b )
	{
		NGUITools.SetActive(m_transform.gameObject , b );
	}
	void LoadMaskTextures()
	{
		m_maskTextureList = new Dictionary<int, Texture2D>();
		
		// load texturee
		for (int i = 1; i <= MAX_FRAME; i++)
		{
            string path = Util.CombineString(new string[] { "UITexture/RipEffect/Mask" , i.ToString() });
			Texture2D texture2D =ResourcesLoader.Load(path) as Texture2D;
			
			m_maskTextureList.Add (i, texture2D);
		}
	}
	public void ShowRipEffect( DungeonSkillData skillData )
	{
		SetActive(true);

		SetTransform(skillData.skillData.tableData.effectType);
		
		m_curCharacter = skillData.owner;
		
		m_curFrame = 1;
		
		Draw();
		
		StartCoroutine( UpdateFrame() );
	}
    /// <summary>
    /// 각 캐릭터의 좌,우측턴에 따라, 스킬 그림이 출력되는 각 위치가 다름
    /// 적정 필요.
    /// </summary>
    /// <param name="effectType"></param>
	void SetTransform( DUNGEON_CAM_EFFECT_TYPE effectType )
	{
        // TYPE_1 and TYPE_2 give the same placement. TYPE_4 goes to the left, tilted -6 degrees,
        // and any other type goes to the upper right, tilted 5 degrees.
        if (effectType.Equals(DUNGEON_CAM_EFFECT_TYPE.TYPE_1))
        {
            m_transform.localPosition = new Vector3(350, -45, 0);
            m_transform.localRotation = Quaternion.Euler(0, 0, 12.5f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
        else if (effectType.Equals(DUNGEON_CAM_EFFECT_TYPE.TYPE_2))
        {
            m_transform.localPosition = new Vector3(350, -45, 0);
            m_transform.localRotation = Quaternion.Euler(0, 0, 12.5f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
        else if(effectType.Equals(DUNGEON_CAM_EFFECT_TYPE.TYPE_4))
        {
            m_transform.localPosition = new Vector3(-350, 170, 0);
            m_transform.localRotation = Quaternion.Euler(0, 0, 6f-12f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
		else
		{
            m_transform.localPosition = new Vector3(350, 240, 0);
            m_transform.localRotation = Quaternion.Euler(0, 0, 5f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		}
	}
	
	void Draw()
	{
		m_backSprite.spriteName = Util.CombineString(new string[]{"Frame" , m_curFrame.ToString()});
		
		// A frame whose mask did not load shows only the background.
		if( null == m_maskTextureList[m_curFrame] )
		{
			NGUITools.SetActive(m_charSprite.gameObject , false );
		}
		else
		{
			NGUITools.SetActive(m_charSprite.gameObject , true );
			// set charcter image
			// update mask panel
			m_maskPanel.clipTexture = m_maskTextureList[m_curFrame];
			
			// update character
			// 각성 캐릭터만 각성스킬 이펙트가 ...
			m_charSprite.atlas = (m_curCharacter.CharData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.Not_Awaken)) ? Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_RipEffect") : Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_RipEffectAwaken");
			m_charSprite.spriteName = m_curCharacter.CharData.tableData.basePath;
		}
	}
	
	IEnumerator UpdateFrame()
	{
		while (true)
		{
			// The delay depends on the frame that was just drawn.
			float framdDelay = (m_curFrame == IMPACT_FRAME) ? 1.0f :FRAME_DELAY;
			
			yield return new WaitForSeconds(framdDelay);
			if (!SetNextFrame())
			{
				EndEffect();
				break;
			}
		}
	}
	
	bool SetNextFrame()
	{
		m_curFrame++;
		
		// Returning false once the frame passes 17 ends the coroutine.
		if (m_curFrame > MAX_FRAME)
		{
			return false;
		}
		
		
		Draw();
		
		return true;
	}
	
	void EndEffect()
	{
		// Reset to 0 so GetFrameRate reads 0 until the next run.
		m_curFrame = 0;
		
		SetActive(false);
	}
	
	/// <summary>
	/// Frames before 9 map to frame/9 (frame 8 gives about 0.889) and frame 9 gives 1.0. Later
	/// frames give 1 + (frame - 9) / 8 + 0.2, so frame 10 gives 1.325 and frame 17 gives 2.2.
	/// Anything past 17 gives 2.0.
	/// </summary>
	public float GetFrameRate()
	{
		// IMPACT_FRAME , MAX_FRAME , 0.0f ~ 2.0f;
		if (m_curFrame.Equals(IMPACT_FRAME))
		{
			return 1.0f;
		}
		else if (m_curFrame > MAX_FRAME)
		{
			return 2.0f;
		}
		else if (m_curFrame < IMPACT_FRAME)
		{
			return ((float)m_curFrame / (float)IMPACT_FRAME);
		}
		else
		{
			// +0.2f를 하면서 약 0.5f갭이 발생.
			return 1.0f + ((float)((float)(m_curFrame - IMPACT_FRAME) / (float)((float)(MAX_FRAME - (float)IMPACT_FRAME))) + 0.2f);
		}
	}

	#endregion
}
