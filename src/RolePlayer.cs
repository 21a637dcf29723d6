/*
 * Gives one shared RolePlayer whose roleData reads PlayerData's current data on each access.
 */
using Message.Game;

public class RolePlayer {
	private static RolePlayer instance;

	public static RolePlayer getInstance() {
		if (instance == null)
			instance = new RolePlayer();
		return instance;
	}

	/// <summary>
	/// 与PlayerData.data同一个角色
	/// </summary>
	public RoleData roleData {
		get {
			return PlayerData.getInstance().data;
		}
	}
}
