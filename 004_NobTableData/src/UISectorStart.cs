using UnityEngine;

/// <summary>
/// The "sector n/m" banner shown when the team enters a sector. When it has been shown the dungeon
/// goes on to the boss entrance or to play (DungeonManager.OnFinishSectorStartEffect).
/// </summary>
public class UISectorStart : MonoBehaviour
{
	const float SHOW_TIME = 2.5f;

	UILabel m_label;

	public void Init()
	{
		m_label = transform.FindChild("Label").GetComponent<UILabel>();
		NGUITools.SetActive(gameObject, false);
	}

	public void Show(int sectorIndex, int sectorCount)
	{
		NGUITools.SetActive(gameObject, true);
		m_label.text = Util.CombineString(sectorIndex.ToString(), "/", sectorCount.ToString());

		CancelInvoke("EndShow");
		Invoke("EndShow", SHOW_TIME);
	}

	void EndShow()
	{
		NGUITools.SetActive(gameObject, false);
		DungeonManager.Instance.OnFinishSectorStartEffect();
	}
}
