public class QuestData
{
}
