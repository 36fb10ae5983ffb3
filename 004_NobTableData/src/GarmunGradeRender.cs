/*
 * Holds a member grade in a public field on a component.
 */
using UnityEngine;
using NobDefine;

public class GarmunGradeRender : MonoBehaviour
{
	public MemberGrade grade;
}
