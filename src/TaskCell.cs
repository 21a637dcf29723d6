/*
 * Clicking the cell sends a doTask notification whose body is its taskId.
 */
using UnityEngine;

/// <summary>
/// 当前任务
/// </summary>
public class TaskCell {
	public static TaskCell Instance;
	public int taskId;

	public void onClick(GameObject go) {
		AppFacade.getInstance().SendNotification("doTask", taskId);
	}
}
