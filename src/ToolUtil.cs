namespace AssemblyCSharp {
	public class ToolUtil {
		/// <summary>
		/// 职业名，按RoleData.career取
		/// </summary>
		public static string[] career = { "战士", "法师", "道士" };
	}
}
