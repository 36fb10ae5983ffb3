/*
 * Manages the deck picker of a team screen: one toggle per usable deck, a row of character slots
 * and two arrows that cycle decks. Init builds everything once; SetMode and OnClickBtn write the
 * chosen deck to the player data and call Draw, which syncs the toggles with the current deck,
 * fills slots from its character list and shows the leader's effect. The arrows trigger the
 * neighbouring toggle's NobOnClick rather than setting the deck themselves.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class TeamSelectComponent : MonoBehaviour 
{
	bool		m_isInit = false;
	bool		isToggleSound;
	public Define.DungeonMode	curDungeonMode;
	private List<DeckNumData>	btnArr;
	private Transform			slotGrid; 
	private SlotData[]			slotArr;
	private UILabel				m_lbLeaderEff;

	// arrow
	public bool m_inActivedMode;		// Active 상태일때, 설정가능.

	public NoblessButton		m_btnPreArrow;
	public NoblessButton		m_btnNextArrow;

	public void Init()
	{
		// Guarded so SetMode and Draw can call it freely; later calls return at once.
		if(m_isInit)
			return;

		btnArr = new List<DeckNumData>();
		for(int i=0; i < NobDefine.Constant.USE_DECK_KIND; i++)
		{
			// Buttons are found as Button_Deck1 upward and labelled with Deck.01 upward; each
			// toggle's change event calls OnClickBtn with its own GameObject.
			DeckNumData deckData = this.transform.FindChild("Button_Deck" + (i+1)).GetComponent<DeckNumData>();
			deckData.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0"+(i+1));
			UIToggleOnChange(deckData.GetComponent<NoblessToggle>(), deckData.gameObject, "OnClickBtn");
			
			btnArr.Add(deckData);
		}

		slotGrid = this.transform.FindChild("slotGrid").transform;
		var prefab = ResourcesLoader.Load(Util.CombineString("UI/Common/Slot"));
		for(int i=0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
		{
			GameObject copyObj = Instantiate(prefab) as GameObject;

			copyObj.name = Util.CombineString("Slot", i.ToString());

			copyObj.transform.parent = slotGrid.transform;
			// Each new slot copies the position and scale of the grid child named by its index,
			// e.g. Slot2 takes child "2".
			copyObj.transform.localPosition = slotGrid.transform.FindChild(i.ToString()).localPosition;
			copyObj.transform.localScale = slotGrid.transform.FindChild(i.ToString()).localScale;
		}

		if(this.transform.FindChild("groupLeaderEff/lbLeaderEffValue") != null)
		{
			m_lbLeaderEff = this.transform.FindChild("groupLeaderEff/lbLeaderEffValue").GetComponent<UILabel>();
		}
		
		// Includes inactive children, so every slot is found before being switched on.
		slotArr = slotGrid.GetComponentsInChildren<SlotData>(true);
		foreach(var cur in slotArr)
		{
			cur.DefaultColor = Color.red;
			cur.Init(true, null, "empty");
			cur.gameObject.SetActive(true);
		}

		// 좌, 우 화살표.

		m_btnPreArrow = this.transform.FindChild("Sprite/PreArrow").GetComponent<NoblessButton>(); 
		m_btnPreArrow.setMethod(this.gameObject, "OnClickPreArrow", string.Empty, string.Empty);

		m_btnNextArrow = this.transform.FindChild("Sprite/NextArrow").GetComponent<NoblessButton>(); 
		m_btnNextArrow.setMethod(this.gameObject, "OnClickNextArrow", string.Empty, string.Empty);

        m_isInit = true;
    }

	void UIToggleOnChange(NoblessToggle toggle, GameObject obj, string functionName)
	{
		// Builds a delegate to the named method on this component with obj as its first argument,
		// so the handler knows which toggle changed.
		EventDelegate.Parameter param1 = new EventDelegate.Parameter();
		param1.obj = obj;
		EventDelegate callback = new EventDelegate(this, functionName);
		callback.parameters[0] = param1;
		EventDelegate.Add(toggle.onChange, callback);
	}

	public void SetMode(Define.DungeonMode type)
	{
        Init();
        curDungeonMode = type;


		// Arena always uses the main deck, overriding the stored choice.
		if (type == Define.DungeonMode.ARENA)
		{
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN);
		}


       var deckEnum = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();

       foreach(var cur in btnArr)
       {
	       if(cur.m_deckNum.Equals(deckEnum))
	       {
		       if(cur.gameObject.GetComponent<NoblessToggle>() != null)
		       {
			       cur.gameObject.GetComponent<NoblessToggle>().NobOnClick(false);
		       }
		       break;
	       }
       }

       // Cleared so the next OnClickBtn call stays silent; that call turns sound back on for later
       // taps.
       isToggleSound = false;
       Draw();
    }

	void Draw()
	{
        Init();

        var deckEnum = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
       
        foreach(var cur in btnArr)
		{
			cur.GetComponent<NoblessToggle>().Set(deckEnum.Equals(cur.m_deckNum));
            cur.GetComponent<UIToggleChangeLabelColor>().invalidate();
        }

		var deck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
		if(deck != null)
		{
			// Default leader text, replaced only when the deck leader is in a shown slot and has a
			// Leader skill.
			string leaderEffValue = LanguageManager.GetText("UiText_340");
			foreach(var cur in deck.CharacterList)
			{
				// Character keys are 1-based slot numbers: key 1 fills slotArr[0]; keys past
				// MY_DECK_COUNT are skipped.
				if((int)cur.Key <= NobDefine.Constant.MY_DECK_COUNT)
				{
					CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(cur.Value);
					if(data == null)
					{
						slotArr[(int)(cur.Key-1)].SetCharData(null, false);
					}
					else
					{
						slotArr[(int)(cur.Key-1)].SetCharData(data);

						if(data.dbIndex.Equals(deck.DeckLeader))
						{
							if(m_lbLeaderEff != null)
							{
								if(data.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
								{
									leaderEffValue = data.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
								}
							}
						}
					}
				}
			}

			if(m_lbLeaderEff != null)
				m_lbLeaderEff.text = leaderEffValue;
		}
	}

	void OnClickBtn(GameObject obj)
	{
		// A toggle turned off (as each other deck's is when it starts) picks no deck.
		if (!obj.GetComponent<NoblessToggle>().value)
			return;
		if (isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}
		isToggleSound = true;
		// Turns on exactly the pressed toggle and off all others before saving its deck.
		for(int i=0; i < btnArr.Count; i++)
		{
			btnArr[i].GetComponent<NoblessToggle>().Set(btnArr[i].gameObject == obj);
			btnArr[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
        }
        
		DeckNumData deckNum = obj.GetComponent<DeckNumData>();
		if(null != deckNum)
		{
            NobDefine.DECK_NUM deckType = deckNum.m_deckNum;
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum(deckType);
        }

		Draw();
	}

	void OnClickPreArrow()
	{
		var decktype = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
		// Wraps around: from deck 1 it goes to deck USE_DECK_KIND, otherwise one down; the toggle
		// at position decktype - 1 is then clicked.
		if(decktype == 1)
		{
			decktype = NobDefine.Constant.USE_DECK_KIND;
		}
		else
		{
			decktype--;
		}

		for(int i = 0; i < btnArr.Count; i++)
		{
			btnArr[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
	        if (i == decktype - 1)
		    {
			    btnArr[i].GetComponent<NoblessToggle>().NobOnClick(false);
            }
		}
	}

	void OnClickNextArrow()
	{
		var decktype = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
		// Wraps from the last deck to deck 1, otherwise one up, e.g. with 3 deck kinds 3 goes to
		// 1.
		if(decktype == NobDefine.Constant.USE_DECK_KIND)
		{
			decktype = 1;
		}
		else
		{
			decktype++;
		}

		for(int i = 0; i < btnArr.Count; i++)
		{
			btnArr[i].GetComponent<UIToggleChangeLabelColor>().invalidate();

			if (i == decktype - 1)
			{
				btnArr[i].GetComponent<NoblessToggle>().NobOnClick(false);
			}
		}
	}
}
