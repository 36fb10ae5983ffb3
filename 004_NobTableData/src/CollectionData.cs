public class CollectionData
{
}
