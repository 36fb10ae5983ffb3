/*
 * Builds the power-warfare world map and tracks which zone the player has selected. Init clones a
 * template tile once per area index, places each clone from the link table and keeps its
 * PowerAreaInfoData in m_tiles. Server zone reports reach the tiles through SetTileData, and
 * DrawPowerwarfareTile then marks the tiles the player's power can attack, using IsBattleAble.
 * Clicking a tile stores its zone data as the selection in the shared player power-warfare data,
 * moves the selection mark onto the tile and asks the server for that zone's details, which
 * ResponseAreaInfo passes to the info window. Init must run before any other method, because they
 * all use m_tiles or m_SelectTile.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NetWork;
using NobDefine;
using NobTableData;
using noblesse;
using static noblesse.Define;
using Response = noblesse.Response;

public class WindowPowerWarfareMap : MonoBehaviour {

    private Transform m_transform;                      // window가 가지고 있는 cache transform
    private WindowPowerWarfareInfo m_powerWarfareInfo;  // 세력전 Info Window
    private Transform m_SelectTile;                     // 선택된 타일의 선택 완료 표시

    /// <summary>
    /// Template tile found under the window. Every map tile is a clone of it.
    /// </summary>
    private Transform copyTile;

    // NobconstanceData 에 있는 구역의 개수만큼 타일을 생성하고, 리스트에 Add
    #region private Valiable 타일 리스트
    private List<PowerAreaInfoData> m_tiles;
    #endregion
    
    /// <summary>
    /// 세력전 Window 정보
    /// </summary>
    /// <param name="info"></param>
    public void Init( WindowPowerWarfareInfo info )
    {
        m_transform = transform;
        m_powerWarfareInfo = info;

        // 선택한 타일의 마크 셋팅
        if (m_SelectTile == null)
        {
            // The mark is looked up only while the field is still null. After a click it sits
            // under a tile, so later Init calls reuse the cached reference instead of searching
            // for it.
            m_SelectTile = m_transform.FindChild("selectTile").transform;
            SetActiveSelectTile( false );
        }

        // 타일 정보
        #region 타일 정보
        m_tiles = new List<PowerAreaInfoData>();    // 초기화
        copyTile = m_transform.FindChild("copyTile").transform;

        // Link table rows are 1-based, so iteration i reads row i + 1. The tile's own identity
        // comes from linkData.tableIndex, not from i.
        for (int i = 0; i < NobDefine.Constant.MAX_POWERWARFARE_AREA_COUNT; i++)
        {
            // 타일 월드맵 배치에 필요한 데이터를 테이블에서 가져옴
            PowerWarfareLinkTableData linkData =  Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareLinkTableData(i + 1);

            Transform tile = Instantiate(copyTile) as Transform;
            tile.parent = m_transform;
            tile.localPosition = new Vector3(linkData.posX, linkData.posY, 0f);
            tile.localScale = Vector3.one;

            NoblessButton btn = tile.GetComponent<NoblessButton>();
            // The handler is wired by its name string, so renaming OnClickTileEvent needs this
            // string changed too.
            btn.setMethod( gameObject, "OnClickTileEvent", string.Empty, string.Empty);

            PowerAreaInfoData data = tile.gameObject.GetComponent<PowerAreaInfoData>();
            data.Init( linkData.tableIndex );

            m_tiles.Add(data);
        }
        #endregion
        // The template is hidden only after the loop. Instantiate copies the active state, so
        // cloning an already hidden template would produce hidden tiles.
        copyTile.gameObject.SetActive(false);
    }

    /// <summary>
    /// A player with no power can never attack. Each power has two fixed zone numbers it can always
    /// attack; for example, a Noblesse player gets true for 28 at once. Otherwise the zone
    /// qualifies when the player's power holds it, or when any tile whose zone number is listed in
    /// this zone's linkAreas is held by that power. Example: a Lycan player can attack a zone
    /// linked to a Lycan-held zone.
    /// </summary>
    public bool IsBattleAble(int areaIndex)
    {
        PowerWarfareType playerPowerWarfareType = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType;

        if (playerPowerWarfareType == PowerWarfareType.None)
            return false;

        switch (playerPowerWarfareType)           
        {
            case PowerWarfareType.Union:
                if (areaIndex.Equals(1) || areaIndex.Equals(2))     
                    return true;
                break;

            case PowerWarfareType.Noblesse:
                if (areaIndex.Equals(28) || areaIndex.Equals(36))
                    return true;
                break;

            case PowerWarfareType.Lycan:
                if (areaIndex.Equals(35) || areaIndex.Equals(42))
                    return true;
                break;
        }

        if (GetTile(areaIndex).PowerWarfareZoneData.m_curOccupyPower == playerPowerWarfareType)
            return true;

        PowerWarfareLinkTableData linkData =  Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareLinkTableData(areaIndex);
        // Every tile is scanned, and one linked tile owned by the player is enough to return true.
        for (int i = 0; i < m_tiles.Count; i++)
        {
            int powerWarfareNumber = m_tiles[i].PowerWarfareZoneData.m_zoneNumber;

            if(linkData.linkAreas.Contains(powerWarfareNumber))   
            {
                if(playerPowerWarfareType == m_tiles[i].PowerWarfareZoneData.m_curOccupyPower)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 타일 정보 갱신
    /// </summary>
    public void DrawPowerwarfareTile()
    {
        PowerWarfareType curMyPower = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType;
        for (int i = 0; i < m_tiles.Count; i++)
        {
            PowerWarfareZoneData powerwarfareData = m_tiles[i].PowerWarfareZoneData;
            // A tile gets the occupy mark only when a power other than the player's holds it (or
            // nobody does) and IsBattleAble allows the attack. A Union player sees no mark on
            // Union tiles, and a player with no power sees no marks at all.
            m_tiles[i].SetActiveOccupy( !(curMyPower.Equals( m_tiles[i].PowerWarfareZoneData.m_curOccupyPower )) && IsBattleAble(powerwarfareData.m_zoneNumber) );
        }
    }
    /// <summary>
    /// zoneIndex에 해당하는 타일의 데이터를 갱신한다.
    /// </summary>
    /// <param name="info">PowerwarfareZoneReport</param>
    public void SetTileData( Response.PowerWarfareInfo.PowerWarfareZoneReport info )
    {
        PowerAreaInfoData tile = GetTile(info.zone_number);

        // Reports for zone numbers that have no tile are dropped.
        if (tile != null)
            tile.SetPowerWarfareZoneData(info);
    }

    /// <summary>
    /// 타일 가져오기
    /// </summary>
    /// <param name="zoneNum"></param>
    /// <returns></returns>
    private PowerAreaInfoData GetTile(int zoneNum)
    {
        for (int i = 0; i < m_tiles.Count; i++)
        {
            // Linear search by area number. Returns null when no tile matches.
            if (m_tiles[i].m_areaNumber == zoneNum)
                return m_tiles[i];
        }
        return null;
    }

    /// <summary>
    /// 타일 클릭 이벤트
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickTileEvent( GameObject obj )
    {
        PowerWarfareZoneData powerWarfareZoneData = obj.GetComponent<PowerAreaInfoData>().PowerWarfareZoneData;

        // A tile that has no zone data yet cannot be selected.
        if (powerWarfareZoneData == null)
            return;

        // 같은 타일을 클릭하는 경우 타일 선택 해제.
        if ( Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData != null &&
            Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber == powerWarfareZoneData.m_zoneNumber )
        {
            // Clicking the already selected tile clears the shared selection, hides the mark and
            // lets the info window redraw its occupation view. No request is sent in this case.
            Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = null;

            SetActiveSelectTile(false);
            m_powerWarfareInfo.SetPowerWarfareOccupy();
            return;
        }

        Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = powerWarfareZoneData;

        // The single mark object is moved under the clicked tile and centred on it, so only one
        // tile shows it at a time.
        m_SelectTile.parent = obj.transform;
        m_SelectTile.localPosition = Vector3.zero;
        m_SelectTile.localScale = Vector3.one;
        SetActiveSelectTile(true);

        // 선택되면 서버로 타일에 대한 정보를 요청한다.
        // Request - POWER_WARFARE_ZONE_INFO
        Request request = new Request();
        request.command = Request.Command.POWER_WARFARE_ZONE_INFO;

        request.power_warfare_zone_info = new Request.PowerWarfareZoneInfo();
        request.power_warfare_zone_info.zone_number = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber;
        // Success and failure callbacks both go to ResponseAreaInfo, which branches on res.result.
        Singleton<NetworkManager>.Instance.Send(request, ResponseAreaInfo, ResponseAreaInfo, true);
    }

    /// <summary>
    /// 서버에서 받은 지역의 구체적 정보를 처리한다.
    /// </summary>
    /// <param name="res"></param>
    private void ResponseAreaInfo(Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            // The zone number is read from the selection as it stands when the response arrives.
            m_powerWarfareInfo.SetAreaScore(res.power_warfare_zone_info, 
                Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber);
        }
        else
        {
            // INVALID_POWER_WARFARE_TIME is ignored without any message.
            if (res.result == Response.Result.INVALID_POWER_WARFARE_TIME)
                return;

            // INVALID_SERVER and FAILURE go through the lobby message flow. Any other code is
            // shown as a toast with its enum name.
            if (res.result == Response.Result.INVALID_SERVER || res.result == Response.Result.FAILURE)
                LobbyUIManager.Instance.MoveToUIMessage(res.result);
            else
                CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    /// <summary>
    /// 선택 효과 보여 주는 이미지.
    /// </summary>
    /// <param name="b"></param>
    public void SetActiveSelectTile(bool b)
    {
        m_SelectTile.gameObject.SetActive( b );
    }
}
