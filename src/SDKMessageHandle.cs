/*
 * Splits SDK messages at spaces and sets or clears the login identity in SDKInterface and
 * ServerConfig.
 */
using AssemblyCSharp;

/// <summary>
/// SDK发来的消息，空格分隔
/// </summary>
public class SDKMessageHandle {
	public static void HandleMessage(string msg) {
		string[] s = msg.Split(' ');
		switch (s[0]) {
		case "Login":
			SDKInterface.openId = s[1];
			// With market 3 and "Login abc", userID becomes "3_abc"; other first words are
			// ignored.
			ServerConfig.userID = ServerConfig.market + "_" + s[1];
			break;
		case "LoginOut":
			SDKInterface.openId = "";
			ServerConfig.userID = "";
			break;
		}
	}
}
