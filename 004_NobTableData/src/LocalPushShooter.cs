/*
 * Schedules or cancels local alarms for action point refills. ShootEnergy works out how long until
 * the item type's points are full. When time is left and the matching push option is on, it passes
 * that delay to Shoot. Shoot drops alarms that would fire at night unless the night option allows
 * them, wraps the text as JSON and registers the alarm. CancelPush removes it. Each item type maps
 * to one alarm id: its enum value plus START_ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NobDefine;

public class LocalPushShooter {

    /// <summary>
    /// Added to every type value, so register and cancel address the same alarm id for a given item
    /// type.
    /// </summary>
    private static int START_ID = 24005;

	public static void ShootEnergy( NobDefine.ITEM_TYPE ItemType )
	{
        bool isShoot = true;

        PlayerData PlayerData = Singleton<WorldData>.Instance.m_playerData;
        if( PlayerData == null)
        {
            CancelPush(ItemType);
            return;
        }

        ActionPointInfo ActionPointInfo = PlayerData.m_ActionPointData.GetActionPointData(ItemType);
        if (ActionPointInfo.chargeDelayTime == 0)
            isShoot = false;

        if (ActionPointInfo.maxCount <= ActionPointInfo.curCount)
            isShoot = false;

        // Time until full is the charges left after the one in progress, times the delay, plus the
        // time left on the current charge. With max 10, cur 7, delay 300 and the next charge 120
        // away: (10 - 7 - 1) × 300 + 120 = 720.
        float checkTime = (ActionPointInfo.maxCount - ActionPointInfo.curCount - 1) * ActionPointInfo.chargeDelayTime + (ActionPointInfo.nextChargeTime - Time.realtimeSinceStartup);

        if (checkTime <= 0f)
            isShoot = false;

        if( isShoot )
		{
			Debuger.Log( "LocalPushShooter : ShootEnergy : " + ItemType + " : " + checkTime);

			string msg = string.Empty;
			
			switch( ItemType )
			{
			case NobDefine.ITEM_TYPE.Stamina_Story:
				if( !Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.push_local_ap_story) )
					return ;

				msg = LanguageManager.GetText( "UiText_6" ) ;
				break;

			case NobDefine.ITEM_TYPE.Stamina_PVP:
				if( !Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.push_local_ap_pvp) )
					return ;

				msg = LanguageManager.GetText( "UiText_7" ) ;
				break;

			default:
				msg = "undefined type : " + ItemType;
				Debuger.Log( msg );
				return ;
			}
			
			Shoot( (int)ItemType, msg, Mathf.CeilToInt( checkTime ) );
		}
        else
        {
            CancelPush(ItemType);
        }
	}

	public static void CancelPush(NobDefine.ITEM_TYPE type)
	{
		Debuger.Log( "LocalPushShooter : CancelPush : " + type );
		
		CancelPush((int)type);
	}
	
	public static void CancelPush(int index)
	{
		PmangPlus.Unity.PPPlugController.Instance.CancelAlarm( index + START_ID );
	}

	public static void Shoot( int type , string msg, int interval )
	{
		Debuger.Log( "LocalPushShooter : Shoot:" + type + "," + interval );

		if( !Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.push_sdk_night) )
		{
			System.DateTime dateTime = System.DateTime.Now.AddSeconds( interval );
// 21시 이후엔
			int hour = dateTime.Hour;
			// Checks the hour at which the alarm would fire, not the current hour; fire hours 22,
			// 23 and 0 through 7 cancel the alarm instead.
			if( hour > 21 || hour < 8 )
			{
				CancelPush( type );
				return ;
			}
		}
		
		int localNotificationType = type + START_ID;

   		string title = LanguageManager.GetText( "UiText_8" ) ;
		
		Dictionary<string, object> map = new Dictionary<string, object>();
		map.Add("content", msg);
		map.Add("title", title);
		map.Add("type", "game");

		string jsonString = PmangPlus.Unity.JSON.ToJson(map);
		Debuger.Log( "LocalPushShooter : json : " + jsonString );
		
		Debuger.Log( "LocalPushShooter : Shoot Push : " + type + ", " + interval );

		// The interval is passed in milliseconds, so 720 becomes 720000.
		PmangPlus.Unity.PPPlugController.Instance.RegisterAlarm( localNotificationType , interval * 1000 , jsonString );
	}
}
