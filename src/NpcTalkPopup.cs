using UnityEngine;

/// <summary>
/// NPC对话
/// </summary>
public class NpcTalkPopup {
	/// <summary>
	/// 打开中的弹窗
	/// </summary>
	public static NpcTalkPopup instance;

	public void Click(GameObject go) {
		instance = null;
	}
}
