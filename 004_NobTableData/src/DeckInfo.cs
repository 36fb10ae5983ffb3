using System.Collections.Generic;

/// <summary>
/// 팀 하나의 정보: 위치별 캐릭터 DB 인덱스(0은 빈 자리)와 대장
/// </summary>
public class DeckInfo
{
    public Dictionary<NobDefine.DECK_POS, int> CharacterList = new Dictionary<NobDefine.DECK_POS, int>();

    public int DeckLeader;

    /// <summary>
    /// Every position starts empty, so callers may index any of them: FRONT to BACK for the team,
    /// and up to BACKRIGHT for the friend slots of the secret dungeon.
    /// </summary>
    public DeckInfo()
    {
        for (int i = 1; i <= NobDefine.Constant.MAX_DECK_COUNT; i++)
        {
            CharacterList.Add((NobDefine.DECK_POS)i, 0);
        }
    }
}
