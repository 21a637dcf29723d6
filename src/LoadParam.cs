/*
 * Carries LoadJson's downloaded text and the caller's customParam to complete.
 */
namespace AssemblyCSharp {
	public class LoadParam {
		public string text;
		public object customParam;
	}
}
