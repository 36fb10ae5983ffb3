public class DeckData
{
}
