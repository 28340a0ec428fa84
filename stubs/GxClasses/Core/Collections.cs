// Stand-in for the GeneXus .NET runtime (GxClasses): GXProperties, GxStringCollection, GXBaseCollection, GxUserType, not served by any registry here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GeneXus.Application;

namespace GeneXus.Utils
{
	// Name/value pairs in the order they were added; adding a name again replaces its value.
	public class GXProperties
	{
		readonly List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

		public void Add(string name, string value)
		{
			int i = pairs.FindIndex(p => p.Key == name);
			if (i < 0) pairs.Add(new KeyValuePair<string, string>(name, value));
			else pairs[i] = new KeyValuePair<string, string>(name, value);
		}

		public string ToJSonString()
			=> "{" + string.Join(",", pairs.Select(p => "\"" + GXUtil.EncodeJSConstant(p.Key) + "\":\"" + GXUtil.EncodeJSConstant(p.Value) + "\"")) + "}";

		public override string ToString() => ToJSonString();
	}

	public class GxStringCollection : List<string>
	{
		public string Item(int i) => this[i - 1];
	}

	public class GXBaseCollection<T> : List<T>
	{
		public GXBaseCollection() { }
		public GXBaseCollection(IGxContext context, string type, string ns) { }

		// idx 0 appends, else the item goes to that (1-based) position.
		public void Add(T item, int idx)
		{
			if (idx == 0) Add(item); else Insert(idx - 1, item);
		}

		public T Item(int i) => this[i - 1];

		// Stable sort by the SDT property gxTpr_<name>.
		public void Sort(string name)
		{
			PropertyInfo prop = typeof(T).GetProperty("gxTpr_" + name.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			List<T> sorted = this.OrderBy(x => prop.GetValue(x)).ToList();
			Clear();
			AddRange(sorted);
		}
	}

	public class GxUserType { }

	public class GxContentInfo { }
}
