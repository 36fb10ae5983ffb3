/*
 * Keeps the mailbox posts keyed by dataIndex. Init must run before any other call, since it
 * creates the dictionary.
 */
using System.Collections.Generic;

/// <summary>
/// 우편함 정보 (우편 uid별)
/// </summary>
public class PostData
{
    private Dictionary<int, PresentData> postDic;

    public void Init()
    {
        postDic = new Dictionary<int, PresentData>();
    }

    public int GetCount()
    {
        return postDic.Count;
    }

    public Dictionary<int, PresentData> GetList()
    {
        // The live dictionary is returned, so changes made through it change the mailbox.
        return postDic;
    }

    public void Clear()
    {
        postDic.Clear();
    }

    public PresentData GetByDataIndex(int dataIndex)
    {
        PresentData data;
        // An unknown index gives null.
        return postDic.TryGetValue(dataIndex, out data) ? data : null;
    }

    /// <summary>
    /// A new list each call, in the order the posts were added.
    /// </summary>
    public List<PresentData> GetPostByType(NobDefine.PRESENT_TYPE type)
    {
        List<PresentData> list = new List<PresentData>();

        foreach (PresentData data in postDic.Values)
        {
            if (data.sendType == type)
                list.Add(data);
        }

        return list;
    }

    public void Add(PresentData data)
    {
        // A post with an index already present replaces the old one.
        postDic[data.dataIndex] = data;
    }

    public void Remove(int dataIndex)
    {
        // Removing an unknown index does nothing.
        postDic.Remove(dataIndex);
    }
}
