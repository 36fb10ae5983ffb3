/*
 * Tags a left-menu button with the type VillageLeftMenu.ShowButton switches on.
 */
using UnityEngine;

public class LeftMenuButtonType : MonoBehaviour {

    public NobDefine.LeftMenuType type;


}
