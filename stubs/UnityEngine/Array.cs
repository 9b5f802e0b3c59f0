// Stand-in for the Unity engine: UnityScript's array, as the scripts use it.
namespace UnityScript.Lang
{
	public class Array
	{
		readonly object[] items;

		public Array(object[] items)
		{
			this.items = items;
		}

		public object this[int index]
		{
			get { return items[index]; }
		}

		public int length
		{
			get { return items.Length; }
		}
	}
}
