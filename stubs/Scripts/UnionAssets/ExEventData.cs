// Stands in for UnionAssets.FLE's ExEventData: a key and values carried as a CEvent's data.
namespace UnionAssets.FLE
{
	public class ExEventData
	{
		public object key;
		public object values;
	}
}
