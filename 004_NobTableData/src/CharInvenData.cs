public class CharInvenData
{
}
