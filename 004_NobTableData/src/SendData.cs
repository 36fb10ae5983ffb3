/// <summary>
/// Holds a table index, an item category and an amount together.
/// </summary>
public class SendData
{
    public int tableIndex;
    public NobDefine.ITEM_CATEGORY category;
    public int amount;
}
