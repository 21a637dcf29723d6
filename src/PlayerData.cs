using Message.Game;

public class PlayerData {
	private static PlayerData instance;
	public RoleData data = new RoleData();

	public static PlayerData getInstance() {
		if (instance == null)
			instance = new PlayerData();
		return instance;
	}
}
