/*
 * Holds a warning overlay. Init caches its child sprites so SetAlpha can give them all one alpha,
 * and both Init and HideWarning deactivate the object.
 */
using UnityEngine;

public class UIBossSkillWarning : MonoBehaviour {

	const float FADE_SPEED = 2f;

	Transform		m_transform;
	UISprite[]		m_sprites;

	bool			m_isFadeIn;
	float			m_curAlpha = 1f;

	//========================================================
	public void Init() {
		m_transform							= transform;
		m_sprites							= m_transform.GetComponentsInChildren<UISprite>();

		m_transform.gameObject.SetActive(false);
	}

	//=======================================================
	public void ShowWarning(float time) {
	}

	//=========================================================
	public void UpdateCoroutine(float deltaTime) {
	}

	//==========================================================
	void SetAlpha(float alpha) {
		// Applies the same alpha to every sprite found under the object when Init ran.
		for(int i = 0; i < m_sprites.Length; i++) {
			m_sprites[i].alpha = alpha;
		}
	}

	//==========================================================
	public void HideWarning() {
		m_transform.gameObject.SetActive(false);
	}

}
