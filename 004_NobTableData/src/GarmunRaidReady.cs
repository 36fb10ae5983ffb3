/*
 * Window that hosts the guild raid preparation screens. Init builds the shared character scroll
 * view, sets up the team-setting and mercenary-register panels, and publishes itself through the
 * static instance so those panels can reach the scroll view. Draw shows one panel based on
 * m_RaidUIType.
 */
using UnityEngine;


public class GarmunRaidReady : WindowBase {

	//-------------------------------------------------------------------
	public static GarmunRaidReady instance;

	Transform	m_transform;

	// 캐릭터 선택
	public SetCharScrollView	m_charScrollView;

	// 레이드 준비
	public GarmunRaidTeamSetting		m_raidTeamSetting;

	// 레이드 용병 등록
	public GarmunRaidMercenaryRegister m_raidMercenaryRegister;

	// 레이드 전투 화면의 UI 상태ㅡ
	public int				m_RaidUIType;

	public GameObject		m_slotCheck = null;									// 필터나 용병 등록 씬에서 쓰는 체크게임오브젝트.

	//-------------------------------------------------------------------
	public override void UiInit() 
	{
		base.UiInit();

		Init();
	}

	public void Init() {

		// Set first, because the panels reach the shared scroll view through this static field.
		instance = this;

		m_transform = transform;

		// 캐릭터 선택
		Object backPanel = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
		GameObject buttonObject = Instantiate(backPanel) as GameObject;
		buttonObject.transform.parent = m_transform;
		buttonObject.transform.localPosition = Vector3.zero;
		buttonObject.transform.localScale = Vector3.one;

		m_charScrollView = buttonObject.GetComponent<SetCharScrollView>();
		// The scroll view is created before the panels so their Show methods can configure it.
		m_charScrollView.Init( (int)noblesse.Constant.ContentsCode.GUILD, false );

		m_charScrollView.SetEmptyMessage( string.Empty );

		m_charScrollView.m_FilterNum = 0;

		
		//--------------------------------------------------
		// 레이드 준비
		m_raidTeamSetting = m_transform.FindChild("RaidReady").GetComponent<GarmunRaidTeamSetting>();
		m_raidTeamSetting.Init();


		//--------------------------------------------------
		// 레이드 용병 등록
		m_raidMercenaryRegister = m_transform.FindChild("RaidMercenary").GetComponent<GarmunRaidMercenaryRegister>();
		m_raidMercenaryRegister.Init();
	}

	protected override void Draw() {
		// Type 1 shows mercenary registration and type 2 shows team setting; any other value
		// leaves both panels as they are.
		if(m_RaidUIType == 1) {
			m_raidTeamSetting.Close();
			m_raidMercenaryRegister.Show();
		}
		else if(m_RaidUIType == 2) {
			m_raidMercenaryRegister.Close();
			m_raidTeamSetting.Show();
		}

		// The panels are switched before the base drawing runs.
		base.Draw();
	}

	public override void Show()
	{
		base.Show();

		

	}
}
