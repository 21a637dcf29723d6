/*
 * Holds a gold amount; RoleData keeps one as moneyData.
 */
namespace Message.Common {
	public class MoneyData {
		public int gold;
	}
}
