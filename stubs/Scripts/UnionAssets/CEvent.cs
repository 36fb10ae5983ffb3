// Stands in for UnionAssets.FLE's CEvent: what a listener is handed (the event, its data, its dispatcher).
namespace UnionAssets.FLE
{
	public class CEvent
	{
		public readonly int id;
		public readonly string name;
		public readonly object data;
		public readonly IDispatcher dispatcher;

		public CEvent(int id, string name, object data, IDispatcher dispatcher)
		{
			this.id = id;
			this.name = name;
			this.data = data;
			this.dispatcher = dispatcher;
		}
	}
}
