public class MoveUtil {
	/// <summary>
	/// NPC对话时不能移动
	/// </summary>
	public static bool canMove() {
		return NpcTalkPopup.instance == null;
	}
}
