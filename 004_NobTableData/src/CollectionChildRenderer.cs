/*
 * Shows one character card in a collection view. Init caches the child widgets and hides the card.
 * SetData fills in the name, portrait, card frame and a dark cover, then shows the card. The cover
 * stays on unless the player's collection record for the given index lists the character's group
 * index.
 */
using UnityEngine;

public class CollectionChildRenderer : MonoBehaviour {

    UILabel m_lbName;
    UITexture m_Icon;
    UISprite m_spCollectionCard;
    UISprite m_spCollectionDeco;
    Transform m_darkBox;

    #region Init
    public void Init()
    {
        m_lbName = transform.FindChild("lb_name").GetComponent<UILabel>();
        m_Icon = transform.FindChild("Icon").GetComponent<UITexture>();
        m_spCollectionCard = transform.GetComponent<UISprite>();
        m_spCollectionDeco = transform.FindChild("sp_CollectionDeco").GetComponent<UISprite>();
        m_darkBox = transform.FindChild("DarkBox").transform;
        gameObject.SetActive(false);
    }
    #endregion Init

    #region SetData
	public void SetData(NobTableData.CharTableData data, int collectionIndex)
    {
        var collectionData = Singleton<WorldData>.Instance.m_playerData.m_collectionData.GetCollectionData(collectionIndex);
        // Only the text after the last space is kept. For a name "A B C" the label gets "C", and a
        // name with no space is shown whole.
        int length = data.name.LastIndexOf(" ");
        if (length < 0)
            m_lbName.text = data.name;
        else
        {
            string str = data.name.Substring(0, length);
            string str2 = data.name.Substring(length + 1, data.name.Length - (length + 1));
			m_lbName.text = Util.CombineString(str2);
        }

        // With no collection record for this index, the character always shows as not collected.
        if (collectionData == null)
            m_darkBox.gameObject.SetActive(true);
        else
            m_darkBox.gameObject.SetActive((collectionData.collection_list.Contains(data.groupIndex)) ? false : true);

        m_Icon.mainTexture = ResourcesLoader.Load(Util.CombineString("UITexture/Character/", data.basePath)) as Texture2D;

        // A group whose minimum value from the table loader is above 3, for example 4, gets the
        // gold frame and red decoration. Any other group gets silver and gray.
        m_spCollectionCard.spriteName = (Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(data.groupIndex) > 3) ? "Collection_Gold" : "Collection_Silver";

        m_spCollectionDeco.color = (Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(data.groupIndex) > 3) ? Color.red : Color.gray;
        SetActive(true);
    }
    #endregion SetData

    public void SetActive(bool b)
    {
        gameObject.SetActive(b);
    }
}
