using System.Collections.Generic;

/// <summary>
/// 登录礼包数据（服务器下发）
/// </summary>
public class LoginGiftDataCenter {
	/// <summary>
	/// 玩家登录天数
	/// </summary>
	public static int loginDay;
	/// <summary>
	/// 礼包未领取的天
	/// </summary>
	public static List<int> untakenDays = new List<int>();

	public static bool HasNextDayGifts() {
		return untakenDays.Contains(loginDay + 1);
	}
}
