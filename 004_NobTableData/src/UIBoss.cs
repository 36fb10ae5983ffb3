/*
 * Plays the boss appearance banner: UIBossAppear finds its child widgets and hides itself in Init,
 * then Show fills portrait, name and line from a CharData's table entry, activates, and plays the
 * appear animation and sound. OnFinishEffect hides the banner and notifies DungeonManager.
 * AnimationEventHandler forwards an animation event to a subclass-assigned OnFinish callback,
 * logging when none is set.
 */
using UnityEngine;
using System;
using static noblesse.Define;

public class AnimationEventHandler : MonoBehaviour
{
	/// <summary>
	/// Cleared in OnDestroy so the callback does not outlive this object.
	/// </summary>
	protected System.Action OnFinish;
	public void OnFinishAni()
	{
		if (null == OnFinish)
		{
			Debuger.Log("OnFinish is null", this);
		}
		else
		{
			OnFinish();
		}
	}

	void OnDestroy()
	{
		OnFinish = null;
	}
}
public class UIBossAppear : MonoBehaviour
{
	CharData m_charData;

	UITexture m_face;
	UITexture m_faceBack;
	UILabel m_lbName;
	UILabel m_lbDialog;

	Animation ani;

	void OnDestroy()
	{
		m_charData = null;

		m_face = null;
		m_faceBack = null;
		ani = null;

		m_lbDialog = null;
		m_lbName = null;
	}
	/// <summary>
	/// Must run before Show, which writes through these fields.
	/// </summary>
	public void Init()
	{
		m_face = transform.FindChild("FaceObject/Face").GetComponent<UITexture>();
		m_faceBack = transform.FindChild("FaceObject/FaceBack").GetComponent<UITexture>();

		m_lbName = transform.FindChild("LabelName").GetComponent<UILabel>();
		m_lbDialog = transform.FindChild("Dialog/Label").GetComponent<UILabel>();

		ani = GetComponent<Animation>();

		NGUITools.SetActive(transform.gameObject, false);
	}
	public void Show(CharData charData)
	{
		m_charData = charData;

        m_face.mainTexture = ResourcesLoader.Load(Util.CombineString("UITexture/Character/", m_charData.tableData.basePath)) as Texture2D;
		m_faceBack.mainTexture = m_face.mainTexture;

		// The shown name is the second '_'-separated part of modelPath, e.g. "boss_Name_01" gives
		// "Name".
		m_lbName.text = m_charData.tableData.modelPath.Split('_')[1];
		m_lbDialog.text = m_charData.tableData.bossMent;

		NGUITools.SetActive(transform.gameObject, true);

		ani.Play("Dungeon_UI_BossAppear");

		Singleton<SoundManager>.Instance.PlayUISound("ui_boss", 0f, 1f);
	}
	void Show()
	{
		
	}
	/// <summary>
	/// When no DungeonManager exists the banner is left active.
	/// </summary>
	public void OnFinishEffect()
	{
		if (DungeonManager.Instance != null)
		{
			NGUITools.SetActive(transform.gameObject, false);
	        DungeonManager.Instance.EndBossAppearEffect();
	    }
    }
}
