/// <summary>
/// The third tutorial stage (StartDungeon3 to DungeonResult3), fought with the helper chosen at the
/// NoticeSelectFriend step. It runs its steps as the first stage does.
/// </summary>
public class DungeonManager_Tutorial3 : DungeonManager_Tutorial1
{
}
