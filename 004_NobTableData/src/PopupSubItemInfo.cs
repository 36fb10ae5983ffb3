/// <summary>
/// A sub-item popup that also has a label group: each SetSlotData call fills the slot and passes
/// the same item and highlight flag to the labels.
/// </summary>
public class PopupSubItemInfo : PopupSubItemBase {
    SubweaponItemInfoLabelGroup m_lbGroup;

    public override void UiInit(ItemScrollView scroll)
    {
        base.UiInit(scroll);
        m_lbGroup = transform.FindChild("TextGroup").GetComponent<SubweaponItemInfoLabelGroup>();
        m_lbGroup.UiInit();
    }

    public override void SetSlotData(int idx, ItemData data, bool requireHilight)
    {
        base.SetSlotData(idx, data, requireHilight);
        m_lbGroup.Draw(data, requireHilight);
    }
}
