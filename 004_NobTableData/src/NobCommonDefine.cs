using System;

#region DelegateDefinition... 
public delegate void DF_callback();
#endregion
/// <summary>
/// Pairs one dungeon's info with a 32-bit time value.
/// </summary>
public struct SecretDungeonData
{
	public noblesse.Common.SecretDungeonInfo info;	//< 차원균열 던전 정보
	public Int32 endTime;	//< 남은 시간
}
