public class PlayerSkillData
{
}
