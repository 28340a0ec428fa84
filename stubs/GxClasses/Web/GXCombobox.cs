// Stand-in for the GeneXus .NET runtime (GxClasses): GXCombobox (a combo's items and current value), not served by any registry here.
using System.Collections.Generic;
using System.Text.Json.Nodes;
using GeneXus.Application;

namespace GeneXus.WebControls
{
	public class GXCombobox
	{
		readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
		public string Name = "", WebTags = "", CurrentValue = "";
		public int Enabled = 1;

		public int ItemCount => items.Count;
		// Appended in order (callers pass index 0).
		public void addItem(string value, string text, short index) => items.Add(new KeyValuePair<string, string>(value, text));
		public void removeAllItems() => items.Clear();
		public string getItemValue(int i) => items[i - 1].Key;
		public string getItemText(int i) => items[i - 1].Value;

		// The value when it is one of the items (right-trimmed comparison), else the first item's.
		public string getValidValue(string value)
		{
			foreach (KeyValuePair<string, string> item in items)
				if (item.Key.TrimEnd() == (value ?? "").TrimEnd()) return value;
			return items.Count > 0 ? items[0].Key : "";
		}

		// {"v":current value,"items":[{"c":value,"d":text},…]}, values right-trimmed.
		public string ToJavascriptSource()
		{
			JsonArray list = new JsonArray();
			foreach (KeyValuePair<string, string> item in items) list.Add(new JsonObject { ["c"] = item.Key.TrimEnd(), ["d"] = item.Value });
			return new JsonObject { ["v"] = (CurrentValue ?? "").TrimEnd(), ["items"] = list }.ToJsonString(GxContext.JsonOptions);
		}
	}
}
