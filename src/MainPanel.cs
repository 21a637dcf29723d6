public class MainPanel {
	/// <summary>
	/// 主界面图标是否显示
	/// </summary>
	public static bool isShowIconState;
}
