public class GuildData
{
}
