/*
 * Pairs a buff flag with its gold cost and shows that cost, comma-formatted, in a child label.
 */
using UnityEngine;

public class BuffFlagComponent : MonoBehaviour 
{
	public NobDefine.Buff_Flag flag;
	public int cost;

    private UILabel lbCost;
	public void Init()
	{
		lbCost = transform.FindChild("LabelGold").GetComponent<UILabel>();
		lbCost.text = Util.NumToCommaStr(cost);
	}
}
