/*
 * Fills a character detail panel with two label columns per stat, a base value and an optional
 * added value. Init runs once and caches the labels by child path. The AttackRange base label and
 * every added label are optional and stay null when their child is missing, so each write to them
 * is null-checked. setData makes sure the labels are cached, blanks the added column, reads both
 * stat dictionaries from the CharData and formats each entry through GetMakeString. GetMakeString
 * scales and rounds per stat, then formats base values plainly and added values inside a color
 * tag, or as blank text when the value is not positive.
 */
using UnityEngine;
/// <!--------------------
/// * file : MatchInfoUi.cs
/// * desc : 매치 정보창 배우창 - 캐릭터와 스탯창을 보여준다.
/// ------------------------> 
public class SetCharDetailStat : MonoBehaviour {
	/// <summary>
	/// Set on the first Init call; later setData calls skip the hierarchy search and reuse the
	/// cached labels.
	/// </summary>
	private bool b_IsInit = false;
	
	#region SERIALIZE_VAR

	Transform 	m_transform = null;
	
	//기본 수치 라벨들
	private UILabel m_baseAttackLabel ;
	private UILabel m_baseAttackSpeedLabel ;
	private UILabel m_baseAttackRangeLabel ;
	private UILabel m_baseCriticalLabel ;
	private UILabel m_baseDefenceLabel ;
	private UILabel m_baseDodgeLabel ;
	private UILabel m_baseHealthPointLabel ;
	private UILabel m_baseHitLabel ;
	private UILabel m_baseIncreaseCriticalDamageLabel ;
	private UILabel m_baseMoveSpeedLabel ;
	private UILabel m_basePenetarteLabel ;
	
		//추가 수치 라벨들
	private UILabel m_addAttackLabel ;
	private UILabel m_addAttackSpeedLabel ;
	private UILabel m_addAttackRangeLabel ;
	private UILabel m_addCriticalLabel ;
	private UILabel m_addDefenceLabel ;
	private UILabel m_addDodgeLabel ;
	private UILabel m_addHealthPointLabel ;
	private UILabel m_addHitLabel ;
	private UILabel m_addIncreaseCriticalDamageLabel ;
	private UILabel m_addMoveSpeedLabel ;
	private UILabel m_addPenetarteLabel ;
	#endregion	
	
	
	/// <summary>
	/// Inits this instance.
	/// </summary>
	private void Init( bool is_addStat = false )
	{
		if(b_IsInit)
		{
			return;
		}
		
		b_IsInit = true;

		
		// 스탯 수치 초기화	
		m_transform = this.transform;
		
		//기본 수치 초기화
		m_baseAttackLabel 					= m_transform.FindChild("Attack/baseValue").GetComponent<UILabel>();
		m_baseAttackSpeedLabel 				= m_transform.FindChild("AttackSpeed/baseValue").GetComponent<UILabel>();
		// AttackRange is the only optional base label; the other base children must exist, since
		// calling GetComponent on a null result of FindChild throws.
		if(m_transform.FindChild("AttackRange/baseValue") != null)
		{
			m_baseAttackRangeLabel 				= m_transform.FindChild("AttackRange/baseValue").GetComponent<UILabel>();
		}	
		
		m_baseCriticalLabel 				= m_transform.FindChild("Critical/baseValue").GetComponent<UILabel>();
		m_baseDefenceLabel 					= m_transform.FindChild("Defence/baseValue").GetComponent<UILabel>();
		m_baseDodgeLabel 					= m_transform.FindChild("Dodge/baseValue").GetComponent<UILabel>();
		m_baseHealthPointLabel 				= m_transform.FindChild("HealthPoint/baseValue").GetComponent<UILabel>();
		m_baseHitLabel 						= m_transform.FindChild("Hit/baseValue").GetComponent<UILabel>();
		m_baseIncreaseCriticalDamageLabel 	= m_transform.FindChild("IncreaseCriticalDamage/baseValue").GetComponent<UILabel>();
		m_baseMoveSpeedLabel 				= m_transform.FindChild("MoveSpeed/baseValue").GetComponent<UILabel>();
		m_basePenetarteLabel 				= m_transform.FindChild("Penetarte/baseValue").GetComponent<UILabel>();
		
		// Every added label is optional: a panel without addValue children keeps these fields
		// null, and setData and addLabelReset then skip them.
		if(m_transform.FindChild("Attack/addValue") != null)
		{
			m_addAttackLabel 					= m_transform.FindChild("Attack/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("AttackSpeed/addValue") != null)
		{
			m_addAttackSpeedLabel 				= m_transform.FindChild("AttackSpeed/addValue").GetComponent<UILabel>();
		}

		if(m_transform.FindChild("AttackRange/addValue") != null)
		{
			m_addAttackRangeLabel 				= m_transform.FindChild("AttackRange/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("Critical/addValue") != null)
		{
			m_addCriticalLabel 					= m_transform.FindChild("Critical/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("Defence/addValue") != null)
		{
			m_addDefenceLabel 					= m_transform.FindChild("Defence/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("Dodge/addValue") != null)
		{
			m_addDodgeLabel 					= m_transform.FindChild("Dodge/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("HealthPoint/addValue") != null)
		{
			m_addHealthPointLabel 				= m_transform.FindChild("HealthPoint/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("Hit/addValue") != null)
		{
			m_addHitLabel 						= m_transform.FindChild("Hit/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("IncreaseCriticalDamage/addValue") != null)
		{
			m_addIncreaseCriticalDamageLabel 	= m_transform.FindChild("IncreaseCriticalDamage/addValue").GetComponent<UILabel>();
		}

		if(m_transform.FindChild("MoveSpeed/addValue") != null)
		{
			m_addMoveSpeedLabel 				= m_transform.FindChild("MoveSpeed/addValue").GetComponent<UILabel>();
		}
		
		if(m_transform.FindChild("Penetarte/addValue") != null)
		{
			m_addPenetarteLabel 				= m_transform.FindChild("Penetarte/addValue").GetComponent<UILabel>();
		}

	}
	
	/// <summary>
	/// Sets the data.
	/// </summary>
	/// <param name='charData'>
	/// Char data.
	/// </param>
	public void  setData(CharData charData)
	{
		// Init must come first: addLabelReset and the writes below read the label fields it fills,
		// which are still null before the first call.
		Init( false );
		addLabelReset();
		
		// The added values come from GetAddStat, which takes the base dictionary, so the base must
		// be read first; both dictionaries need an entry for every stat formatted below, because
		// GetMakeString reads them with the indexer.
		System.Collections.Generic.Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseDic = charData.GetBaseStat(false);
		System.Collections.Generic.Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatDic = charData.GetAddStat(baseDic);
		
		
		
		
        
		//기본수치 저장
    	m_baseAttackLabel.text 				= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.Attack, false));
    	// The last argument selects the % suffix: Critical, Dodge, Hit, IncreaseCriticalDamage and
    	// Penetarte show one, while Attack, AttackSpeed, AttackRange, Defence, HealthPoint and
    	// MoveSpeed show plain numbers.
    	m_baseAttackSpeedLabel.text 		= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.AttackSpeed, false));
		if(m_baseAttackRangeLabel != null)
		{
			m_baseAttackRangeLabel.text 		= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.AttackRange, false));
		}
		
		m_baseCriticalLabel.text 			= Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Critical, true));
		m_baseDefenceLabel.text 			= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.Defence, false));
		m_baseDodgeLabel.text 				= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.Dodge, true));
		m_baseHealthPointLabel.text			= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.HealthPoint, false));
		m_baseHitLabel.text 				= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.Hit, true));
		m_baseIncreaseCriticalDamageLabel.text = Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, true));
		m_baseMoveSpeedLabel.text 		= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.MoveSpeed, false));
		m_basePenetarteLabel.text 		= Util.CombineString(GetMakeString(STAT_TYPE.BASE,baseDic, NobDefine.CHAR_STAT_TYPE.Penetarte, true));
		
		
		//추가 수치 저장
		 if( m_addAttackLabel != null)
		{
			// Added values go straight into the label because GetMakeString already wraps them in
			// the color tag, or returns an empty string when the value is zero or negative.
			m_addAttackLabel.text 				= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.Attack, false);
		}
		
		 if(m_addAttackSpeedLabel != null)
		{
			m_addAttackSpeedLabel.text 		    = GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.AttackSpeed, false);
		}
		
		if( m_addAttackRangeLabel != null)
		{
			m_addAttackRangeLabel.text 			= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.AttackRange, false);
		}
		
		if( m_addCriticalLabel != null)
		{
			m_addCriticalLabel.text 			= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.Critical, true);
		}
		
		if( m_addDefenceLabel != null)
		{
			m_addDefenceLabel.text 				= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.Defence, false);
		}
		
		if( m_addDodgeLabel != null)
		{
			m_addDodgeLabel.text 				= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.Dodge, true);
		}
		
		if( m_addHealthPointLabel != null)
		{
			m_addHealthPointLabel.text 			= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.HealthPoint, false);
		}
		
		if( m_addHitLabel != null)
		{
			m_addHitLabel.text					= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.Hit,true);
		}
		
		if( m_addIncreaseCriticalDamageLabel != null)
		{
			m_addIncreaseCriticalDamageLabel.text 	= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage,true);
		}
		
		if( m_addMoveSpeedLabel != null)
		{
			m_addMoveSpeedLabel.text 			= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.MoveSpeed, false);
		}
		
		if( m_addPenetarteLabel != null)
		{
			m_addPenetarteLabel.text 			= GetMakeString(STAT_TYPE.ADD, addStatDic, NobDefine.CHAR_STAT_TYPE.Penetarte, true);
		}
    }
    
	/// <summary>
	/// Adds the label reset. 글 넣을 때 초기화 하기.
	/// </summary>
    private void addLabelReset()
	{
		// Blanks the added labels that were found, so text from a previous setData call is cleared
		// before new values are written.
		if( m_addAttackLabel != null)
		{
			m_addAttackLabel.text = string.Empty;
		}
		
		if( m_addAttackSpeedLabel != null)
		{
			m_addAttackSpeedLabel.text = string.Empty;			
		}
		
		if( m_addCriticalLabel != null)
		{
			m_addCriticalLabel.text= string.Empty;
		}
		
		if( m_addDefenceLabel != null)
		{
			m_addDefenceLabel.text= string.Empty;
		}
		if( m_addDodgeLabel != null)
		{
			m_addDodgeLabel.text= string.Empty;
		}
		
		if( m_addHealthPointLabel != null)
		{
			m_addHealthPointLabel.text= string.Empty;
		}
		
		if( m_addHitLabel != null)
		{
			m_addHitLabel.text= string.Empty;
		}

		if( m_addIncreaseCriticalDamageLabel != null)
		{
			m_addIncreaseCriticalDamageLabel.text= string.Empty;
		}
		
		if( m_addMoveSpeedLabel != null)
		{
			m_addMoveSpeedLabel.text= string.Empty;
		}
		
		if( m_addPenetarteLabel != null)
		{
			m_addPenetarteLabel.text= string.Empty;
		}
	}

	/// <summary>
	/// Gets the make string. 항창 로직 하는일
	/// </summary>
	/// <returns>
	/// The make string.
	/// </returns>
	/// <param name='dic'>
	/// Dic.
	/// </param>
	/// <param name='type'>
	/// Type.
	/// </param>
	/// <param name='IsPercentage'>
	/// Is percentage.
	/// </param>
	private string GetMakeString(STAT_TYPE statType, System.Collections.Generic.Dictionary<NobDefine.CHAR_STAT_TYPE, float> dic, 
		NobDefine.CHAR_STAT_TYPE type, bool IsPercentage = true)
	{
		// Stays 0 for any stat type the switch below does not list, which then prints as 0.
		float printValue = 0;
		// Zero and negative values skip scaling and take the fallback branch at the end.
		if(dic[type] > 0)
		{
			switch(type)
			{
                case NobDefine.CHAR_STAT_TYPE.HealthPoint:
                case NobDefine.CHAR_STAT_TYPE.Attack:
                case NobDefine.CHAR_STAT_TYPE.Defence:
                        // Adding 0.0001 makes exact halves round up: 12.5 becomes 12.5001 and
                        // rounds to 13, where Mathf.Round(12.5) alone returns 12 because it rounds
                        // halves to the even integer.
                        printValue = dic[type] + 0.0001f;
                        printValue = Mathf.Round(printValue);
                        break;
                    case NobDefine.CHAR_STAT_TYPE.MoveSpeed:
                        // MoveSpeed and AttackSpeed are shown in thousandths: 0.35 becomes 350 and
                        // 1.2 becomes 1200.
                        printValue = dic[type] * 1000;
                        printValue = Mathf.Round(printValue);
                        break;
                    case NobDefine.CHAR_STAT_TYPE.AttackSpeed:
                        printValue = dic[type] * 1000;
                        printValue = Mathf.Round(printValue);
                        break;
                    case NobDefine.CHAR_STAT_TYPE.Dodge:
                    case NobDefine.CHAR_STAT_TYPE.Hit:
                    case NobDefine.CHAR_STAT_TYPE.Critical:
                    case NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage:
                    case NobDefine.CHAR_STAT_TYPE.Penetarte:
                        // Ratios are shown as percents: a Dodge of 0.0523 becomes 5.23 before
                        // Util.Round with 2, and a base Critical of 0.05 prints as 5%.
                        printValue = dic[type] * 100;
                        printValue = Util.Round(printValue, 2);
                        break;
                    case NobDefine.CHAR_STAT_TYPE.AttackRange:
                        // AttackRange is also multiplied by 100, but its callers pass IsPercentage
                        // false, so a range of 1.5 prints as 150 with no % sign.
                        printValue = dic[type] * 100;
                        printValue = Util.Round(printValue, 2);
                        break;
			};
	
	
			
            // Base values get no color tag and the % suffix depends only on IsPercentage, so a
            // base HealthPoint of 1500 prints as 1500.
            if( statType == STAT_TYPE.BASE)
            {
                return IsPercentage ? Util.CombineString(printValue.ToString(), "%") : printValue.ToString();
            }
            else
            {
                // An added AttackSpeed is written with a minus sign and never a %, whatever
                // IsPercentage says: 0.1 prints as -100 inside the color tag.
                if(type == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
                {
                    return Util.CombineString("[47C83E]-", printValue.ToString(), "[-]");
                }
                else
                {
                    // Other added values get a plus sign inside the color tag closed by [-]: an
                    // added Attack of 30 gives [47C83E]+30[-], an added Critical of 0.05 gives
                    // [47C83E]+5%[-].
                    return IsPercentage ? Util.CombineString("[47C83E]+", printValue.ToString(), "%[-]") : Util.CombineString("[47C83E]+", printValue.ToString(), "[-]");
                }
            }
		}
		else
		{
            // Non-positive values: the added column shows nothing, and the base column shows 0, or
            // 0% for percent stats.
            if( IsPercentage == true)
            {
                if(statType == STAT_TYPE.ADD)
                {
                    return string.Empty;
                }
                else
                {
                    return "0%";
                }
            }
            else
            {
                if(statType == STAT_TYPE.ADD)
                {
                    return string.Empty;
                }
                else
                {
                    return "0";
                }
            }
		}
	}
}
