/*
 * Holds one role's fields; factionVo and moneyData start as empty objects, so their fields can be
 * read before any are set.
 */
using Message.Common;

namespace Message.Game {
	/// <summary>
	/// 角色数据
	/// </summary>
	public class RoleData {
		public long roleId;
		public string nickname;
		public int lvl;
		public FactionVo factionVo = new FactionVo();
		public int vipType;
		public MoneyData moneyData = new MoneyData();
		public int sceneId;
		public string league_name;
		public int career;
	}
}
