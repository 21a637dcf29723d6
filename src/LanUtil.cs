/*
 * Looks up display text by id in a key=value table, read once from the config/language text
 * resource and then cached.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp {
	public class LanUtil {
		private static Dictionary<string, string> table;

		/// <summary>
		/// 语言表中id对应的文字
		/// </summary>
		public static string getValue(string id) {
			if (table == null) {
				table = new Dictionary<string, string>();
				foreach (string line in Resources.Load<TextAsset>("config/language").text.Split('\n')) {
					// Splitting at the first = only lets values contain =; lines without = are
					// skipped and a repeated id keeps its last value.
					string[] pair = line.Split(new char[] { '=' }, 2);
					if (pair.Length == 2)
						table[pair[0]] = pair[1];
				}
			}
			string value;
			// Unknown ids return null.
			table.TryGetValue(id, out value);
			return value;
		}

		public static string StringProfile(params string[] parts) {
			return string.Concat(parts);
		}
	}
}
