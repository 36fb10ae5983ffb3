public class DeckInfo
{
}
