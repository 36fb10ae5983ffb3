// Client-side constants under the protocol's namespace, with the values part 004 uses them for.
// Namespaces, not classes: a class noblesse.Constant would clash with NobDefine.Constant wherever
// both namespaces are imported.
namespace noblesse.Constants
{
	// Compared with Response.result: the play the request names is no longer the server's
	// (DungeonManager_GarmunPVP goes back to the lobby), the code LAST_PLAY_ID_NOT_MATCH.
	public enum RES_COMMON_RESULT
	{
		RES_CHANGED_OR_DELETED_DUNGEON_DATA = (int)Response.Result.LAST_PLAY_ID_NOT_MATCH
	}
}

namespace noblesse.Constant
{
	// Passed as the hero list's cell count, which every other caller gives as 4.
	public enum ContentsCode
	{
		GUILD = 4
	}
}
