/*
 * Returns whole Unix seconds as a string; the long cast drops the fraction.
 */
using System;

namespace AssemblyCSharp {
	public class TimeTransform {
		/// <summary>
		/// 当前Unix时间（秒）
		/// </summary>
		public static string GetUnix() {
			return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
		}
	}
}
