public class PowerWarfareData
{
}
