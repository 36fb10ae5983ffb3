/*
 * Fills one member's row in a raid ranking. Init runs once: it finds the labels and the visit
 * button under fixed child paths, builds four character slots from the slot prefab and hides the
 * row. SetData then writes the level, nickname, a rank title tinted by rank, the slot contents and
 * the total damage, and shows the row. The visit button sends the data from the last SetData call
 * to FriendVisit.
 */
using UnityEngine;
using System.Collections.Generic;

public class RaidPersonRankRender : MonoBehaviour {
	private Transform m_transform;
	private GarmunMemberRaidData m_memberRaidData;

	private UILabel m_lbTitle;
	private UILabel m_lbLevel;
	private UILabel m_lbNickName;

	private UILabel m_lbTotalDamage;

	private NoblessButton m_btnVisit;

	private List< SlotData > m_slots; 

	public void Init(bool isShowBtn){
		Object _baseSlot = ResourcesLoader.Load( "UI/Common/Slot" );
		this.m_transform = this.transform;

		// The background sprite also follows isShowBtn, so rows with and without the visit button
		// look different.
		this.m_transform.GetComponent<UISprite>().spriteName = (isShowBtn == true ) ?"BG_Box101" : "BG_Round_100";

		m_slots = new List< SlotData >();

		this.m_lbTitle 					= this.m_transform.FindChild( "lbType" ).GetComponent< UILabel >();
		this.m_lbLevel 					= this.m_transform.FindChild( "lbLevel" ).GetComponent< UILabel >();
		this.m_lbNickName 				= this.m_transform.FindChild( "lbNickName" ).GetComponent< UILabel >();

		this.m_lbTotalDamage 			= this.m_transform.FindChild( "PersonRank" ).FindChild( "TotalDamage/lb_value" ).GetComponent< UILabel >();

		this.m_btnVisit 				= this.m_transform.FindChild( "PersonRank/btn_visit" ).GetComponent< NoblessButton >();
		// OnUserVisit is bound by its name string, so renaming that method means changing this
		// string too.
		this.m_btnVisit.setMethod( this.gameObject , "OnUserVisit" , string.Empty , string.Empty );
		this.m_btnVisit.gameObject.SetActive( isShowBtn );

		// Slot holders are children named EmptySlot1 to EmptySlot4, and i+1 maps index 0 to
		// EmptySlot1.
		for( int i = 0; i < 4; ++i )
		{
			string str = Util.CombineString( "EmptySlot" , (i+1).ToString() );

			GameObject obj = Instantiate(_baseSlot) as GameObject;
			obj.transform.parent =  this.m_transform.FindChild(str).transform;
			obj.transform.localPosition = new Vector3(0,0,0);
			obj.transform.localScale = new Vector3 (1, 1, 1);

			SlotData slotData = obj.GetComponent<SlotData>();
			slotData.Init(true ,null ,"empty", false);

			m_slots.Add(slotData);
		}

		// The row stays hidden until SetData fills it.
		this.m_transform.gameObject.SetActive( false );
	}

	public void SetData( GarmunMemberRaidData data )
	{
		m_memberRaidData = data;

		m_lbLevel.text = Util.CombineString("Lv." , data.level.ToString());
		m_lbNickName.text = data.nickName.ToString();

		// Zero damage counts as unranked: the title is plain white and shows "-" in place of the
		// rank, whatever data.rank holds.
		if( data.raidTotalDamage == 0 )
		{
			m_lbTitle.gradientTop = Color.white;
			m_lbTitle.gradientBottom = Color.white;

			m_lbTitle.text = string.Format( LanguageManager.GetText( "UiText_159" ) , "-" );
		}
		else
		{
			if( data.rank == 1 )
			{
				m_lbTitle.gradientTop = new Color (1.0f , 0.99607843f , 0.654902f );
				m_lbTitle.gradientBottom = new Color (0.8392157f , 0.5529412f , 0.0f );
			}else if( data.rank == 2 )
			{
				m_lbTitle.gradientTop = Color.white;
				m_lbTitle.gradientBottom = new Color (0.6117647f , 0.7019608f , 0.7372549f );
			}else if( data.rank == 3 )
			{
				m_lbTitle.gradientTop = new Color (0.93333334f , 0.72156864f , 0.27058825f );
				m_lbTitle.gradientBottom = new Color (0.78431374f , 0.3137255f , 0.05490196f );
			}else{
				m_lbTitle.gradientTop = Color.white;
				m_lbTitle.gradientBottom = Color.white;
			}

			m_lbTitle.text = string.Format( LanguageManager.GetText( "UiText_159" ) , data.rank.ToString() );
		}

		// Slot i shows entry i of raidCharList, and an entry with item_id 0 clears its slot
		// instead.
		for (int i = 0; i < data.raidCharList.Count; ++i)
		{
			if (data.raidCharList[i].item_id != 0 )
			{
				CharData tmpCdata = new CharData (data.raidCharList[i]);
				m_slots[i].SetCharData(tmpCdata, false, false, false, false);
			}	
			else
				m_slots[i].Reset();
		}

		// Slots past the end of the list are cleared so a shorter list leaves no characters from
		// an earlier call; with two entries, slots 2 and 3 are reset.
		for (int i = data.raidCharList.Count; i < m_slots.Count; ++i) 
			m_slots[i].Reset();

		m_lbTotalDamage.text = string.Format(LanguageManager.GetText("UiText_426"), Util.NumToCommaStr(data.raidTotalDamage));

		this.m_transform.gameObject.SetActive( true );
	}
	void OnUserVisit()
	{
		// Uses the member stored by the last SetData call, with level narrowed to ushort.
		FriendVisit.Instance.OnVisit( m_memberRaidData.nickName , (ushort)m_memberRaidData.level , m_memberRaidData.raidFriendDbIndex);
	}
}
