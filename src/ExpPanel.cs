/// <summary>
/// The static constructor registers the handlers only when ExpPanel is first touched, so earlier
/// showExpPanel or hideExpPanel messages leave isShow unchanged.
/// </summary>
public class ExpPanel {
	public static bool isShow;

	static ExpPanel() {
		AppFacade.getInstance().RegisterObserver("showExpPanel", Show);
		AppFacade.getInstance().RegisterObserver("hideExpPanel", Hide);
	}

	static void Show(object body) {
		isShow = true;
	}

	static void Hide(object body) {
		isShow = false;
	}
}
