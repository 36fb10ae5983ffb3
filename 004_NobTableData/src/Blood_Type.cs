/*
 * Component that stores an item type value on its game object.
 */
using UnityEngine;

public class Blood_Type : MonoBehaviour {

    public NobDefine.ITEM_TYPE Type
    {
        get { return m_type; }
        set { m_type = value; }
    }

    private NobDefine.ITEM_TYPE m_type;
}
