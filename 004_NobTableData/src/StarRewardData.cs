/*
 * Plain component holding a star reward's count, index and receivable state.
 */
using UnityEngine;

public class StarRewardData : MonoBehaviour 
{
	public int Reward_Star_Count;
	public int Reward_Star_Index;
    public int isReceiveAble;
}
