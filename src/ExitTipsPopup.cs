/// <summary>
/// 退出提示
/// </summary>
public class ExitTipsPopup {
	/// <summary>
	/// 打开中的弹窗
	/// </summary>
	public static ExitTipsPopup instance;

	public static ExitTipsPopup getInstance() {
		if (instance == null)
			return new ExitTipsPopup();
		return instance;
	}

	public void show() {
		instance = this;
	}
}
