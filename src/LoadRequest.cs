/*
 * Tells LoadJson's error callback which URL failed.
 */
namespace AssemblyCSharp {
	public class LoadRequest {
		public string requestUrl;
	}
}
