using System;

namespace AssemblyCSharp {
	public class DataUtils {
		/// <summary>
		/// UTF-8 URL编码
		/// </summary>
		public static string UrlEncode(string text) {
			return Uri.EscapeDataString(text);
		}
	}
}
