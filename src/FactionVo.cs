namespace Message.Common {
	/// <summary>
	/// 帮派
	/// </summary>
	public class FactionVo {
		public string name;
	}
}
