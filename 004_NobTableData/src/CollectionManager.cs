/*
 * Sends requests that mark character groups as collected (type 1) or max-level (type 2), and
 * records the groups the server confirms into the player's collection data. Both send overloads
 * turn character table rows into group indexes and leave out groups already recorded. They put the
 * rest in the shared sendGroupIDList and pass a SET_COLLECTION request to the network manager
 * along with a response handler. On success that handler adds each returned group to the matching
 * list; on failure it shows a toast.
 */
using noblesse;
using System.Collections.Generic;

public class CollectionManager : Singleton<CollectionManager>
{
    /// <summary>
    /// Buffer of group indexes for the next request, reused by both overloads, which clear and
    /// refill it before copying it into the request.
    /// </summary>
    private List<int> sendGroupIDList;

    public CollectionManager()
    {
    }

    public void Init()
    {
        sendGroupIDList = new List<int>();
    }

    //---public 멤버 함수---
    public void SendSetCollection(int charTableIndex, int collectionType)
    {
        // The request carries the row's groupIndex rather than the character index, so characters
        // that share a group count as one entry.
        NobTableData.CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charTableIndex);

        if (charTableData == null)
        {
            Debuger.LogError("table data is null" + charTableIndex);
            return;
        }

        // Created here if missing so this overload does not depend on Init, and cleared so groups
        // from an earlier send are not resent.
        if(sendGroupIDList == null)
        {
            sendGroupIDList = new List<int>();
        }
        sendGroupIDList.Clear();
        sendGroupIDList.Add(charTableData.groupIndex);

        // A type already held in the matching list returns with no request. Any other type skips
        // both checks, builds a request, and then matches neither send branch below.
        if (collectionType == 1)
        {
            if (Singleton<WorldData>.Instance.m_playerData.m_collectionData.CollectList.Contains(charTableData.groupIndex))
                return;
        }
        else if(collectionType == 2)
        {
            if (Singleton<WorldData>.Instance.m_playerData.m_collectionData.MaxLvList.Contains(charTableData.groupIndex))
                return;
        }


        noblesse.Request sendSetCollection = new noblesse.Request();
        sendSetCollection.command = noblesse.Request.Command.SET_COLLECTION;
        sendSetCollection.set_collection = new noblesse.Request.SetCollection();
        sendSetCollection.set_collection.collect_type = collectionType;
        sendSetCollection.set_collection.hero_group.AddRange(sendGroupIDList);

        // The same handler is passed for both callbacks, and the type picks whether confirmed
        // groups go to CollectList or MaxLvList.
        if(collectionType.Equals(1))
            Singleton<NetWork.NetworkManager>.Instance.Send(sendSetCollection, ReceiveSetCollection, ReceiveSetCollection, false);
        else if(collectionType.Equals(2))
            Singleton<NetWork.NetworkManager>.Instance.Send(sendSetCollection, ReceiveSetMaxLevel, ReceiveSetMaxLevel, false);
    }

    /// <summary>
    /// Batch form, always collect type 1, sending every new group in one request.
    /// </summary>
    public void SendSetCollection(List<NobTableData.CharTableData> charTableDataList)
    {
        NobTableData.CharTableData charTableData = null;
        sendGroupIDList.Clear();
        for (int i = 0; i < charTableDataList.Count; i++)
        {
            charTableData = charTableDataList[i];
            // A null entry ends the whole batch, so nothing is sent even for valid entries
            // gathered before it.
            if (charTableData == null)
            {
                Debuger.LogError("table data is null");
                return;
            }
            // Leaves out collected and repeated groups; for example, groups 5, 5, 7 with 7 already
            // collected send [5].
            if (!Singleton<WorldData>.Instance.m_playerData.m_collectionData.CollectList.Contains(charTableData.groupIndex) &&
                !sendGroupIDList.Contains(charTableData.groupIndex))
            {
                sendGroupIDList.Add(charTableData.groupIndex);
            }
        }

        // An empty list means every group is already collected, so no request goes out.
        if (sendGroupIDList.Count > 0)
        {
            noblesse.Request sendSetCollection = new noblesse.Request();
            sendSetCollection.command = noblesse.Request.Command.SET_COLLECTION;
            sendSetCollection.set_collection = new noblesse.Request.SetCollection();
            sendSetCollection.set_collection.collect_type = 1;
            sendSetCollection.set_collection.hero_group.AddRange(sendGroupIDList);
            Singleton<NetWork.NetworkManager>.Instance.Send(sendSetCollection, ReceiveSetCollection, ReceiveSetCollection, false);
        }
    }

    //---private 멤버 함수---
    void ReceiveSetCollection(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Records the groups listed in the response, not the ones held in sendGroupIDList.
            for (int i = 0; i < res.set_collection.hero_group.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddCollectList(res.set_collection.hero_group[i]);
            }
        }
        else
        {
            CommonMsgBox.ShowToastMessage("Invalid Resource");
        }
    }

    void ReceiveSetMaxLevel(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            for (int i = 0; i < res.set_collection.hero_group.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddMaxLevelList(res.set_collection.hero_group[i]);
            }
        }
        else
        {
            CommonMsgBox.ShowToastMessage("Invalid Resource");
        }
    }
}
