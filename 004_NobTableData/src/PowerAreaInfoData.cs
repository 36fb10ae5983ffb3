/*
 * Shows one numbered area tile on the power-warfare map. Init caches the tile sprite and the
 * occupy marker, then clears both. SetPowerWarfareZoneData wraps a zone report and paints the tile
 * for the power currently occupying it, and SetActiveOccupy toggles the marker. Init must run
 * first, because the other methods use the children it caches.
 */
using static noblesse.Define;
using static noblesse.Response;

public class PowerAreaInfoData : UnityEngine.MonoBehaviour
{
	private UISprite m_spTile;

	private UnityEngine.GameObject m_objOccupy;

	public int m_areaNumber;

	private PowerWarfareZoneData m_powerWarfareZoneData;

	public PowerWarfareZoneData PowerWarfareZoneData
	{
		get
		{
			return this.m_powerWarfareZoneData;
		}
		set
		{
			this.m_powerWarfareZoneData = value;
		}
	}

	public void Init(int AreaNum)
	{
		this.m_areaNumber = AreaNum;
		this.m_spTile = base.transform.FindChild("copyTile").GetComponent<UISprite>();
		this.m_spTile.spriteName = string.Empty;
		this.m_objOccupy = base.transform.FindChild("occupy").gameObject;
		this.m_objOccupy.SetActive(false);
	}

	public void SetPowerWarfareZoneData(PowerWarfareInfo.PowerWarfareZoneReport info)
	{
		this.m_powerWarfareZoneData = new PowerWarfareZoneData(info);
		this.SetTileImage(this.m_powerWarfareZoneData.m_curOccupyPower);
	}

	private void SetTileImage(PowerWarfareType type)
	{
		// PT_NONE clears the tile. A type that matches none of the four branches leaves the
		// previous sprite unchanged.
		if (type == PowerWarfareType.PT_NONE)
		{
			this.m_spTile.spriteName = string.Empty;
		}
		else if (type == PowerWarfareType.PT_NOBLESSE)
		{
			this.m_spTile.spriteName = "Tile_Nobless";
		}
		else if (type == PowerWarfareType.PT_SAGE)
		{
			this.m_spTile.spriteName = "Tile_Wolf";
		}
		else if (type == PowerWarfareType.PT_UNION)
		{
			this.m_spTile.spriteName = "Tile_Union";
		}
	}

	public void SetActiveOccupy(bool b)
	{
		this.m_objOccupy.SetActive(b);
	}
}
