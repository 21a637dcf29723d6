/*
 * Reads a string from nested string-keyed dictionaries, such as MiniJSON returns, by following a
 * dotted key one level per part.
 */
using System.Collections.Generic;

namespace AssemblyCSharp {
	public class JsonUtil {
		/// <summary>
		/// key下的值；"data.orderID"逐层取；缺少时为空
		/// </summary>
		public static string getString(Dictionary<string, object> dic, string key) {
			object value = dic;
			foreach (string part in key.Split('.')) {
				Dictionary<string, object> node = value as Dictionary<string, object>;
				// For "data.orderID", {data:{orderID:7}} gives "7"; a missing part or a
				// non-dictionary midway gives "".
				if (node == null || !node.TryGetValue(part, out value))
					return "";
			}
			return value == null ? "" : value.ToString();
		}
	}
}
