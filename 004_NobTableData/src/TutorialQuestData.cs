/*
 * Holds a quest table reference and a completion flag as a component.
 */
using UnityEngine;
using NobTableData;

public class TutorialQuestData : MonoBehaviour
{
    public QuestTableData tableData = null;
    public bool b_isComplete = false;
}
