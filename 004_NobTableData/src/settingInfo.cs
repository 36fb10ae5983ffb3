using UnityEngine;

public class settingInfo
{
	// 설정 팀 설명
	public noblesse.Define.TeamSettingType type;

	/// <summary>
	/// Defaults to 0.
	/// </summary>
	public int	posNum = 0; 
}
