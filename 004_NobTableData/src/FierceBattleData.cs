/// <summary>
/// 격전 정보: the last stamina battle info the server sent, or null until it is asked for again
/// </summary>
public class FierceBattleData
{
    public noblesse.Response.StaminaBattleInfo Info;

    public void Init()
    {
        Info = null;
    }
}
