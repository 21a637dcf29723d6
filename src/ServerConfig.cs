namespace AssemblyCSharp {
	public class ServerConfig {
		public static string sign;
		public static int market;
		/// <summary>
		/// 中心服 host[:port]
		/// </summary>
		public static string center_server;
		/// <summary>
		/// vivo订单服 host[:port]
		/// </summary>
		public static string vivo_server = "203.0.113.10";
		/// <summary>
		/// 计费方式服 host[:port]
		/// </summary>
		public static string status_server = "203.0.113.11:8098";
		public static string serverName;
		public static int serverId;
		public static string userID = "";
	}
}
