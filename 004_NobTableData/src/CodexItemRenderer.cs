/*
 * Drives one entry in a character codex list. Init wires up the toggle, the sprites and a click
 * callback. SetData fills the icon and type badge from a tree node. When the toggle turns on, the
 * node is passed to the callback. Init must run before SetData, because SetData writes to the
 * sprites that Init looks up.
 */
using UnityEngine;

public class CodexItemRenderer : MonoBehaviour {

	public UIToggle toggle;
	UIToggleAddOn addOn;
	UISprite spIcon;
	UISprite spType;
	public GameObject spSelected;
    public WindowCharCodex.CharTreeData m_TreeData = null;
	System.Action<WindowCharCodex.CharTreeData> OnClickItem;

	public void Init(System.Action<WindowCharCodex.CharTreeData> onClick)
	{
		toggle = GetComponent<UIToggle>();
		toggle.group = 21;
		addOn = GetComponent<UIToggleAddOn>();
		// The index is one-based and comes from the sibling position, so the first child gets 1.
		addOn.m_Index = transform.GetSiblingIndex() + 1;
		addOn.Init();

		spIcon = GetComponent<UISprite>();
		spSelected = transform.FindChild("Over").gameObject; 
		spSelected.SetActive(false);

		spType = transform.FindChild("Type").GetComponent<UISprite>();

		// The handler is added only when the toggle has none, so a second Init on the same object
		// does not register OnclickBtn twice.
		if(toggle.onChange.Count <= 0)
			toggle.onChange.Add(new EventDelegate(this, "OnclickBtn"));

        spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
        OnClickItem += onClick;
	}

	public void SetData(WindowCharCodex.CharTreeData treeData)
	{
        m_TreeData = treeData;
        var table = m_TreeData.data;
        spIcon.spriteName = table.basePath;
        spType.spriteName = Util.GetCharacterCapaIconName(table);
        spType.color = Util.GetCharacterCapaBackgroundColor(table);
	}

	public void OnclickBtn()
	{
        // The toggle fires when it turns on and when it turns off. Only the turn-on case plays the
        // sound and reports the node.
        if (toggle.value && OnClickItem != null)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_select");
            OnClickItem(m_TreeData);
        }
	}

	void OnDestroy()
	{
		OnClickItem = null;
	}



}
