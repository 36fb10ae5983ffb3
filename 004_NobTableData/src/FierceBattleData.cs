public class FierceBattleData
{
}
