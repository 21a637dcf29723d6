/*
 * Fetches text by HTTP GET through one shared HttpClient and reports the outcome through
 * callbacks.
 */
using System;
using System.Net.Http;

namespace AssemblyCSharp {
	public class LoadManager {
		private static LoadManager instance;
		private HttpClient client = new HttpClient();

		public static LoadManager getInstance() {
			if (instance == null)
				instance = new LoadManager();
			return instance;
		}

		/// <summary>
		/// GET url; 回调在返回前执行
		/// </summary>
		public void LoadJson(string url, Action<LoadParam> complete, object customParam, Action<LoadRequest> error = null) {
			LoadParam param = new LoadParam();
			try {
				// Result blocks until the download finishes, so complete or error runs before
				// LoadJson returns.
				param.text = client.GetStringAsync(url).Result;
			} catch (Exception) {
				// Any failure goes to error with only the URL; with no error callback it is
				// dropped, and complete never runs.
				if (error != null) {
					LoadRequest request = new LoadRequest();
					request.requestUrl = url;
					error(request);
				}
				return;
			}
			param.customParam = customParam;
			complete(param);
		}
	}
}
