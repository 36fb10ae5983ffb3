/*
 * Shows a looping banner with two sprites on one sliding roller: the first shows the current entry
 * and the second the next. After a pause the roller slides left until the second sprite sits where
 * the first was, then snaps back while both sprites move on by one entry. Init must run first,
 * because it caches the children and builds the entry list that SetBanner, Update and OnClick
 * read. Pauses are timed with Invoke by method name, so RollBanner and SetBannerNext cancel
 * pending calls before changing state.
 */
using UnityEngine;
using System.Collections.Generic;

public class RollingBanner : MonoBehaviour
{
	private const float BANNER_STOP_TIME		= 5f;
	private const float BANNER_ROLLING_TIME		= 1f;
	
	public struct BANNER_INFO
	{
		public int index;
		public string imageName;
		public WindowSpecialPackage.type packageType;
	}
	
	private Transform m_transform			= null;
	private EventLobbyShop m_shopWindow		= null;
	private List<BANNER_INFO> m_infoList	= null;
	
	private GameObject m_roller				= null;
	private UISprite m_image1				= null;
	private UISprite m_image2				= null;
	
	private int m_curIndex					= 0;
	private int m_nextIndex					= 0;
	private bool m_isMoving					= false;
	
	public void Init(EventLobbyShop shopWindow)
	{
		m_transform = this.transform;
		m_transform.GetComponent<UIPanel>().depth = 51;
		
		m_shopWindow	= shopWindow;
		
		m_roller		= m_transform.FindChild("Roll").gameObject;
		m_image1		= m_transform.FindChild("Roll/Image1").GetComponent<UISprite>();
		m_image2		= m_transform.FindChild("Roll/Image2").GetComponent<UISprite>();
		
		m_infoList = new List<BANNER_INFO>();
		
		if(!ContentsDefine.isCBT)
		{
			m_infoList.Add(new BANNER_INFO { index = 0, imageName = "Banner4", packageType = WindowSpecialPackage.type.Daily });
			m_infoList.Add(new BANNER_INFO { index = 1, imageName = "Banner6", packageType = WindowSpecialPackage.type.StoryPack });
			m_infoList.Add(new BANNER_INFO { index = 2, imageName = "Banner5", packageType = WindowSpecialPackage.type.ChallengePack });
		}
		
		// Keeps the list non-empty so SetBanner and OnClick can index it; the default entry's type
		// None makes clicks do nothing.
		if(m_infoList.Count <= 0)
		{
			m_infoList.Add(new BANNER_INFO { index = 0, imageName = "BannerDefault", packageType = WindowSpecialPackage.type.None });
		}
		
		SetBanner(0);
	}
	
	void RollBanner()
	{
		CancelInvoke("RollBanner");
		CancelInvoke("SetBannerNext");
		
		m_isMoving = true;
	}
	
	void Update()
	{
		if(!m_transform.gameObject.activeInHierarchy || !m_isMoving)
		{
			return;
		}
		
		// The roller moves 600 units per BANNER_ROLLING_TIME seconds: at 60 fps each frame moves
		// about 10 units, so one slide takes about a second.
		float moveX = Time.deltaTime * -600f / BANNER_ROLLING_TIME;
		m_roller.transform.localPosition += new Vector3(moveX, 0f, 0f);
		
		if(m_roller.transform.localPosition.x <= -600f)
		{
			m_roller.transform.position = new Vector3(-600f, 0f, 0f);
			SetBannerNext();
		}
	}
	
	void SetBannerNext()
	{
		CancelInvoke("RollBanner");
		CancelInvoke("SetBannerNext");
		
		SetBanner(m_nextIndex);
	}
	
	void SetBanner(int index)
	{
		m_curIndex	= index;
		// Wraps around: with three entries, index 2 gives next 0; with one entry, next equals
		// current and no roll is scheduled.
		m_nextIndex	= (index + 1 < m_infoList.Count) ? index + 1 : 0;
		
		m_isMoving = false;
		m_roller.transform.localPosition = Vector3.zero;
		
		m_image1.spriteName = m_infoList[m_curIndex].imageName;
		m_image2.spriteName = m_infoList[m_nextIndex].imageName;
		
		if(m_infoList.Count > 1)
		{
			Invoke("RollBanner", BANNER_STOP_TIME);
		}
	}
	
	void OnClick()
	{
		if(m_isMoving)
		{
			return;
		}
		
		WindowSpecialPackage.type packageType = m_infoList[m_curIndex].packageType;
		if(WindowSpecialPackage.instance != null && packageType != WindowSpecialPackage.type.None)
		{
			WindowSpecialPackage.instance.ShowByType(packageType);
		}
	}
}
