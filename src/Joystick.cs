using UnityEngine;

public class Joystick {
	/// <summary>
	/// 摇杆方向
	/// </summary>
	public static Vector2 position;
}
