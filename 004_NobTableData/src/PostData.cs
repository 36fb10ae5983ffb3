public class PostData
{
}
