/*
 * Bridges the game and an Android channel SDK. Create builds one persistent component; outbound
 * calls go through CallSDKInterface to the current Unity activity, and inbound strings arrive
 * through public methods such as OnMessage, OnMove and OnPress. Payment, player-info and level
 * reports each build a parameter string whose field order and separators depend on
 * SDKPlatform.CUR_PLATFORM, while several market-ID lists decide channel behaviour for
 * ServerConfig.market. Some payment paths first fetch an order over HTTP through LoadManager and
 * call the SDK "Pay" method only from the completion callback. A server sign is kept in a file
 * under the persistent data path; it is written after certain payments, read when SendMsgToPhp
 * builds its URL, and deleted once that request completes.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using AssemblyCSharp;
using Message;
using Message.Common;
using Message.Game;

public partial class SDKInterface:MonoBehaviour {
	/// <summary>
	/// Assigned in Create; before that runs, the Instance property returns null.
	/// </summary>
	private static SDKInterface instance;
	public string message = "";
	/// <summary>
	/// Inbound entry point for SDK callbacks; null or empty strings are dropped before they reach
	/// SDKMessageHandle.HandleMessage.
	/// </summary>
	public void OnMessage(string msg) {
		if (string.IsNullOrEmpty(msg))
			return;
		SDKMessageHandle.HandleMessage(msg);
		Print(msg);
	}
	
	/// <summary>
	/// Has an empty body, so every Print call in this class, including the payment-parameter
	/// traces, produces no output.
	/// </summary>
	public static void Print(string msg) {

	}

	#region server log

	/// <summary>
	/// Divisor from in-game gold to the amount most SDKs receive; integer division truncates, so
	/// 105 gold gives money 10 and 9 gold gives 0.
	/// </summary>
	private const int EXCHANGE_RATE = 10;

	/// <summary>
	/// Holds the last URL built by SendMsgToPhp.
	/// </summary>
	private static string yybUrl = null;
	/// <summary>
	/// Each method that touches the sign file first reassigns this to the same path, so its value
	/// does not depend on which of them ran first.
	/// </summary>
	private static string serverLogPath;
	/// <summary>
	/// 读取服务器标志（写入版本号）
	/// </summary>
	/// <value>The type of the server.</value>
	private string serverSign {
		// Returns the first line of server.data, and falls back to ServerConfig.sign when the file
		// is missing, its first line is empty, or reading throws.
		get {
			serverLogPath = Application.persistentDataPath + "/server.data";
			if(File.Exists(serverLogPath)) {
				try {
					using(StreamReader sr = new StreamReader (serverLogPath)) {
						string str = sr.ReadLine();
						if(string.IsNullOrEmpty(str)) {
							return ServerConfig.sign;
						}
						return str;
					}
				}catch (Exception) {
					
					return ServerConfig.sign;
				}
			}


			return ServerConfig.sign;
		}
	}
	/// <summary>
	/// 写入服务器标志（写入版本号）
	/// </summary>
	public static void writeServerSignToLog(){
		// Opens the file with append set to false, so it always holds just the latest sign; called
		// after the LeWan, QQ-family and YSDK payment calls.
		serverLogPath = Application.persistentDataPath+"/server.data";
		using (StreamWriter sw = new StreamWriter(serverLogPath,false,Encoding.UTF8)) {

			sw.WriteLine(ServerConfig.sign);
			
		}
	}

	/// <summary>
	/// 删除服务端标志
	/// </summary>
	public static void RemoveServerLog() {
		// The existence check skips deletion when there is no file; afterwards the serverSign
		// getter falls back to ServerConfig.sign.
		serverLogPath = Application.persistentDataPath + "/server.data";
		if (File.Exists(serverLogPath)) {
			File.Delete(serverLogPath);
		}
	}
	/// <summary>
	/// 写入角色创建时间
	/// </summary>
	public static void WriteCreateTime() {
		// Overwrites CreateTime.data with the current TimeTransform.GetUnix value, which
		// CreateRoleTime later reads back for player-info strings.
		using (StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/CreateTime.data", false, Encoding.UTF8)) {
			
			sw.WriteLine(TimeTransform.GetUnix());
		}
	}
	
	static string CreateRoleTime {
		// Uses the same fallback pattern as serverSign: a missing file, an empty first line or a
		// read exception each yield the current TimeTransform.GetUnix value instead of a stored
		// time.
		get {
			if(File.Exists(Application.persistentDataPath + "/CreateTime.data")) {
				try {
					using(StreamReader sr = new StreamReader (Application.persistentDataPath + "/CreateTime.data")) {
						string str = sr.ReadLine();
						if(string.IsNullOrEmpty(str)) {
							return TimeTransform.GetUnix();
						}
						return str;
					}
				}catch (Exception) {
					return TimeTransform.GetUnix();
				}
			}
			return TimeTransform.GetUnix();
		}
	}
	#endregion

	#region yyb
	
	/// <summary>
	/// Markets checked by IsYYBLogin through a linear Contains scan against ServerConfig.market.
	/// </summary>
	static List<int> YYBLoginMarket = new List<int>() { 
		1400001, 
		2320001,2320002,2360002,2360004,2280002, 
		
		1400002,
		350001,350002,
		2100003, 2100004, 2100005,2100006, 2100007, 2100011,2100012,2100013,
		2500002,
		2700002,
		2640002,
		2680002,
		2820005,
		2680002,
		2680004,
		2780003,2780004,
		2700005,
		2840001,
		2840002,
		2840003,
		2740003,
		2500003,
		2920001,
		2940006,
		2840005,
		2940006,
		2840006
	};
	
	
	/// <summary>
	/// Markets checked by IsNeedLoginOut; it holds the same IDs as YYBLoginMarket plus 40030001.
	/// </summary>
	static List<int> needLoginOut = new List<int>() {
		1400001,
		
		40030001,
		2280002,
		2320001,2320002,2360002,2360004,
		
		1400002,
		350001,350002,
		2100003, 2100004, 2100005,2100006, 2100007, 2100011,2100012,2100013,
		2500002,
		2700002,
		2640002,
		2680002,
		2820005,
		2680002,
		2680004,
		2780003,2780004,
		2700005,
		2840001,
		2840002,
		2840003,
		2740003,
		2500003,
		2920001,
		2940006,
		2840005,
		2940006,
		2840006
	};
	/// <summary>
	/// Markets for which IsNeedShowCenter is true.
	/// </summary>
	static List<int> needCenterMarket = new List<int>() { 2220001,2280001,2280003,2280004, 2280005, 2280006, 2380001,2660001,2280016,
		2840004,2280017,2820001,2980001,
		2820007,2820008,2820009
	};

	/// <summary>
	/// Markets for which createRole skips the SDK call, even on the five platforms that otherwise
	/// send it.
	/// </summary>
	static List<int> yywDontCreateRole = new List<int>() { 1760001, 1760002, 1760003, 1760004 };

	/// <summary>
	/// 是否优先执行苹果计费 【ture 执行苹果计费】【false 执行SDK计费】
	/// </summary>
	static List<int> appStorePayRate = new List<int> { 1520001, 1520002, 1520003, 2440001, 2900001, 2900002, 2960001, 2980001, 3000001, 3020001 };
	/// <summary>
	/// True exactly when ServerConfig.market is in appStorePayRate; IsYYBLogin, IsNeedLoginOut and
	/// IsNeedShowCenter follow the same pattern against their own lists.
	/// </summary>
	public static bool IsAppStoreRate {
		get {
			if (appStorePayRate.Contains(ServerConfig.market))
				return true;
			else
				return false;
		}
	}
	
	/// <summary>
	/// yyb登录
	/// </summary>
	/// <returns><c>true</c>, if yyb登录 is yyb, <c>false</c> otherwise.</returns>
	public static bool IsYYBLogin {
		get {
			if(YYBLoginMarket.Contains(ServerConfig.market))
				return true;
			else
			return false;
		}
	}


	/// <summary>
	///是否需要sdk登出
	/// </summary>
	/// <returns></returns>
	public static bool IsNeedLoginOut {//需要登出才保存服务器配置
		get {
			if(needLoginOut.Contains(ServerConfig.market))
				return true;
			else
				return false;
		}
	}
	/// <summary>
	/// 检测渠道是将游戏中心浮动
	/// </summary>
	/// <returns><c>true</c>, if show center was checked, <c>false</c> otherwise.</returns>
	public static bool IsNeedShowCenter {
		get {
			if(needCenterMarket.Contains(ServerConfig.market))
				return true;
			else
				return false;
		}
	}


	/// <summary>
	/// Appends serverFlag, taken from the sign file or ServerConfig.sign, and market to the
	/// caller's string; for example, msg "a?x=1" becomes "a?x=1&amp;serverFlag=S&amp;market=M". The
	/// leading ampersands assume msg already carries a query string.
	/// </summary>
	public void SendMsgToPhp(string msg) {
		yybUrl = msg + "&serverFlag=" + serverSign + "&market=" + ServerConfig.market;
		LoadManager.getInstance().LoadJson(yybUrl, SendComplete, null);
	}
	
	/// <summary>
	/// Completion callback for SendMsgToPhp; deleting the sign file here means a later request uses
	/// ServerConfig.sign unless a payment writes the file again.
	/// </summary>
	void SendComplete(LoadParam param) {
		Print(param.text);
		RemoveServerLog();
	}
	#endregion


	public static SDKInterface Instance {
		get {
			return instance;
		}
	}

	#region sdk config

	/// <summary>
	/// 强制更新配置
	/// </summary>
	public static bool IsCreateRole;
	public static string sdkConfigVersion;
	/// <summary>
	/// The null check makes repeated calls do nothing. The GameObject survives scene loads, and the
	/// SDK Init call is made before the config asset is read.
	/// </summary>
	public static void Create() {

		if (instance == null) {
			//创建渠道实例
			GameObject go = new GameObject("SDKInterface");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<SDKInterface>();
			//初始化
			Init();
			TextAsset ta = Resources.Load<TextAsset>("loading/sdkConfig");
			if(ta == null || ta.text == null) {
				Print("未读取到sdkConfig配置文件");
				IsDontNeedEffect = false;
			}else {
				// The config is one space-separated line: token 4 becomes sdkConfigVersion and
				// token 5 must parse as a boolean. For example, "a b c d 1.2 true" gives version
				// "1.2" and IsDontNeedEffect true. With fewer tokens the fields stay unchanged,
				// and a token 5 other than true or false makes bool.Parse throw.
				string[] s = ta.text.Split(' ');
				if(s.Length > 4)
					sdkConfigVersion = s[4];
				if(s.Length > 5)
					IsDontNeedEffect = bool.Parse(s[5]);
				Print("IsDontNeedEffect=" + IsDontNeedEffect);
			}
		}
	}
	#endregion

	#region SDK interface
	/// <summary>
	/// Set from the sdkConfig asset in Create, and set to false when the asset is missing.
	/// </summary>
	public static bool IsDontNeedEffect;

	/// <summary>
	/// Read as the userID or sid parameter of the WeiUU and QuXun order URLs.
	/// </summary>
	public static string openId = "";
	private static void Init() {
		
		CallSDKInterface("Init", null);
	}
	public static void Login(string platform = null) {

		CallSDKInterface("Login",platform);
	}
	public static void LoginOut() {

		CallSDKInterface("LoginOut",null);
	}
	public static void ShowCenter() {

		CallSDKInterface("ShowCenter",null);
	}

	public static void Exit() {
		// Shows the exit tips popup instead of exiting only when none is open, LoginGiftDataCenter
		// reports next-day gifts, and the loaded scene is named "test"; every other case calls the
		// SDK Exit.
		if (ExitTipsPopup.instance == null && LoginGiftDataCenter.HasNextDayGifts() && Application.loadedLevelName == "test")
			ExitTipsPopup.getInstance().show();
		else
			CallSDKInterface("Exit", null);
	}

	public static void ShieldPush(bool isShield) {
		CallSDKInterface("ShieldPush", isShield.ToString());
	}
	/// <summary>
	/// Private string overload at which every payment path here ends; the public Pay(int, int)
	/// chooses the string format and then calls this.
	/// </summary>
	private static void Pay(string param) {

		CallSDKInterface("Pay", param);
	}
	public static void PopupDialog(string title, string content) {

		CallSDKInterface("PopupDialog", title + " " + content);
	}
	public static void copyToClipboard(string text) {
		CallSDKInterface("setClipboard", text);
	}
	public static void GetChannelID() {
		CallSDKInterface("GetChannelID", null);
	}
	/// <summary>
	/// Relies on AndroidJavaClass, so it works on Android. It calls the named Java method on the
	/// current activity with no arguments when param is null, and with param as its single argument
	/// otherwise, so an empty string still counts as an argument. Both Java handles are disposed
	/// after every call.
	/// </summary>
	private static void CallSDKInterface(string methodName,object param = null) {
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				if(param ==null) {
					jo.Call(methodName);
				}else {
					jo.Call(methodName, param);

				}
			}
		}
	}

	#region 充值
	/// <summary>
	/// Set at the start of each Pay(int, int) and read by every branch of that call.
	/// </summary>
	int money;
	/// <summary>
	/// Converts gold to money, gathers role, server and sign data, then builds one channel-specific
	/// string for SDKPlatform.CUR_PLATFORM; platforms without a case send nothing. WeiUU, QuXun,
	/// Vivo and easouyyb first fetch data over HTTP and pay from the callback, while the other
	/// cases call the SDK immediately.
	/// </summary>
	public void Pay(int goldNum, int waresid = 0) {
		money = goldNum / EXCHANGE_RATE;
		RoleData roleData = RolePlayer.getInstance().roleData;
		// Joins ServerConfig.sign and market with "|"; many branches append "|" and
		// DateTime.Now.Ticks so each order string differs.
		string sign = ServerConfig.sign + "|" + ServerConfig.market;
		// Base callback URL: the yijie branch appends "1sdk", and the WeiUU and QuXun branches
		// append their own query parameters.
		string url = "http://" + ServerConfig.center_server + "/jalsalor/api/pay_callback.php?r=";
		string channelUid = LanUtil.getValue("100211");
		string factionName = roleData.factionVo.name;
		if(string.IsNullOrEmpty(factionName))
			factionName = LanUtil.getValue("105310");


		string serverName = ServerConfig.serverName;

		// Keeps only the first two space-separated words, joined by a hyphen: "S12 North" becomes
		// "S12-North" and "A B C" becomes "A-B", while a name without a space is left as is.
		if (serverName.Split(' ').Length > 1) {
			serverName = serverName.Split(' ')[0] + "-" + serverName.Split(' ')[1];
		}

		switch(SDKPlatform.CUR_PLATFORM) {
		#region 亿皆SDK支付
		case SDKPlatformType.yijie:
			url += "1sdk";
			string yjInfo = "{0} {1} {2} {3}";
			Pay(string.Format(yjInfo, money, channelUid, ServerConfig.sign, url));
			break;
		#endregion

		#region uc

		case SDKPlatformType.easou:
			Pay(String.Concat(money, " ", roleData.roleId, " ", sign, "|", ServerConfig.userID, "|", System.DateTime.Now.Ticks));
			break;

		case SDKPlatformType.uc:
		case SDKPlatformType.uc2:
			Pay(String.Concat(money, " ", roleData.roleId, " ", roleData.nickname, " ", roleData.lvl, " ", sign));
			Print("UC支付参数=" + money + " " + roleData.roleId+" " + roleData.nickname+" " + roleData.lvl+" "+sign);
			break;
		#endregion uc

		#region 快用

		case SDKPlatformType.Quick:
			// Sends gold first, then the literal 0.1, then money and sign.
			Pay(String.Concat(goldNum, " 0.1 ", money, " ", sign));
			break;
		#endregion

		#region 百度混服
		case SDKPlatformType.baidu:
		case SDKPlatformType.XyzzBaidu:
			Pay(String.Concat(channelUid, " ", money, " ", sign));
			break;

		#endregion

		#region L支付
		case SDKPlatformType.ljapp:
			// Scales money by 100, so 10 money is sent as 1000, followed by gold and sign.
			Pay(String.Concat(money * 100, " 元宝 ", goldNum," ", sign));
			break;
		#endregion

		#region 死鱼


		case SDKPlatformType.syg:
			Pay(money + " " + sign);
			break;
		#endregion

		case SDKPlatformType.mumayi:
			Pay(String.Concat(ServerConfig.serverId, " ", roleData.nickname, " ", roleData.lvl, " 元宝 ", money, " ", sign));
			break;

		case SDKPlatformType.OPPO:
			Pay(String.Concat(sign, " ", money, " ", goldNum, "元宝 元宝"));
			break;

		case SDKPlatformType.JjEfun:
		case SDKPlatformType.EFun:
			Pay(String.Concat(roleData.roleId, " ", roleData.nickname, " ", roleData.lvl, " ", ServerConfig.serverId, " ", sign, " ", money, " ", money, "CNY ", goldNum, "元宝"));
			break;

		case SDKPlatformType.shenqi:
			Pay(String.Concat(sign, "|", System.DateTime.Now.Ticks, " ", ServerConfig.serverId, " ", money, " ", goldNum, " 元宝"));
			break;

		#region tanWan



		case SDKPlatformType.TanWanDW:
		case SDKPlatformType.TanWanMS:
		case SDKPlatformType.TanWan51:
		case SDKPlatformType.TanWan:
			Pay(String.Concat(money * 100, " ", sign, "|", System.DateTime.Now.Ticks, " ", ServerConfig.serverId));
			break;
		#endregion

		#region 9377

		case SDKPlatformType.LeWan:
			Pay(String.Concat(roleData.nickname, " ", ServerConfig.serverId, " ", sign, "|", roleData.roleId, " ", money, " ", goldNum, " 207000010"));
			
			// Written after the Pay call so that the sign file is present for a later
			// SendMsgToPhp.
			writeServerSignToLog();
			break;

		case SDKPlatformType.WeiUU:
			// The format string fills the WeiUU query on the base URL. GetOrderId then adds role
			// and server fields, and loadServerComplete appends the returned orderID to the custom
			// string before paying.
			string weiuuUrl = "wyhjh&getOrderId=1&userID={0}&productID={1}&productName={2}&productDesc={3}&money={4}&extension={5}";
			url += string.Format(weiuuUrl, openId, "207000010", DataUtils.UrlEncode("元宝"), DataUtils.UrlEncode(goldNum + "元宝"), money, sign + "|" + DateTime.Now.Ticks);
			GetOrderId(String.Concat("207000010 元宝 ", goldNum, "元宝 ", money, " ", sign, "|", System.DateTime.Now.Ticks), url);
			break;


		case SDKPlatformType.huawei:
			Pay(String.Concat(money, " 元宝 可购买游戏中道具 ", roleData.roleId, "|", sign));
			Print("华为支付参数=" + money+" 元宝 可购买游戏中道具 "+ roleData.roleId+"|"+ sign);
			break;

		#endregion
		#region sina

		case SDKPlatformType.qihoo:
			Pay(String.Concat(money, " ", EXCHANGE_RATE, " ", channelUid, " 207000010 灵域戮仙 ", roleData.nickname," ", roleData.roleId, " ", sign));
			Print("360支付参数=" + money+" " + EXCHANGE_RATE+" "+channelUid+ " 207000010 灵域戮仙 "+ roleData.nickname+" "+ roleData.roleId+" " + sign);
			break;

		case SDKPlatformType.QQ:
		case SDKPlatformType.CyQQ:
		case SDKPlatformType.XyzzQQ:
		case SDKPlatformType.LxQQ:
		case SDKPlatformType.LsyQQ:
			Pay(String.Concat(goldNum, " 207000010 ", sign, "|", System.DateTime.Now.Ticks, " ", money));
			writeServerSignToLog();
			break;
		#endregion
		case SDKPlatformType.Vivo:
			// Money is the third space-separated token of this text, which GetOrderFromPhp depends
			// on when it reads token index 2.
			GetOrderFromPhp("元宝 可购买游戏中道具 " + money + " " + roleData.vipType + " " + roleData.lvl + " " + factionName + " " + roleData.roleId + " " + roleData.nickname + " " + serverName);
			break;
			
			#region 呼哈嗨
		case SDKPlatformType.YY:
			Pay(stringAppend(" "
			                 ,"207000010",goldNum,0.1f,money,"元宝",ServerConfig.serverId
			                 ,roleData.roleId,sign + "|" + DateTime.Now.Ticks));
			break;
			#endregion 呼哈嗨
			#region 大鱼
		case SDKPlatformType.dayu:
			// Half of goldNum, truncated toward zero, so 101 gold gives 50; the same value fills
			// both amount fields.
			int dyMoney = (int)(0.5f * goldNum);
			Pay(String.Concat(ServerConfig.serverId, "|", roleData.roleId, "|com.soldevex.evrevio.", dyMoney, "|", dyMoney));
			break;
		#endregion 大鱼

		#region 触控动网
		case SDKPlatformType.JiuBang:
			// Uses the same VIP mapping as UpdatePlayerInfo: a positive vipType becomes vipType %
			// 100 + 1, so 161 gives 62, and zero or negative gives 0.
			int scVip = roleData.vipType > 0 ? roleData.vipType % 100 + 1 : 0;
			Pay(String.Concat(roleData.moneyData.gold, " ", scVip, " 207000010 ", 0.1, " ", goldNum, " ", sign));
			break;
		#endregion 触控动网
		case SDKPlatformType.mi:
			Pay(
				money+" "
				+roleData.moneyData.gold+" "
				+roleData.vipType+" "
				+roleData.lvl+" "
				+factionName+" "
				+roleData.nickname+" "
				+roleData.roleId+" "				
				+ServerConfig.serverId + " "
				+sign);
			Print("小米支付参数="
			      +money+" "
			      +roleData.moneyData.gold+" "
			      +roleData.vipType+" "
			      +roleData.lvl+" "
			      +factionName+" "
			      +roleData.nickname+" "
			      +roleData.roleId+" "				
			      +ServerConfig.serverId + " "
			      +sign);
			break;
		case SDKPlatformType.yyw:
			Pay("元宝 "+(money*100)+" "+sign);
			break;
		case SDKPlatformType.zhidian:
			Pay(stringAppend(" ",(money*100).ToString(),"207000010","元宝",goldNum,sign));
			break;
		case SDKPlatformType.ZSY:
			Pay(String.Concat(ServerConfig.serverId, " ", serverName, " ",roleData.roleId," ",roleData.nickname," ",money," ",sign,"|",System.DateTime.Now.Ticks));
			break;
		case SDKPlatformType.QuXun://趣讯
			string quxunUrl = "quxun&getOrderId=1&sid={0}&subject={1}&param={2}&price={3}";
			url += string.Format(quxunUrl, openId,DataUtils.UrlEncode("元宝"),sign + "|" + DateTime.Now.Ticks, (money * 100));
			// The order URL carries money*100 as price, but on completion only the returned
			// orderId is passed to the SDK, not this custom string.
			GetOrderId((money * 100).ToString(), url); 
			break;

			
		case SDKPlatformType.FeiYue:
			Pay(String.Concat(ServerConfig.serverId, " ", roleData.roleId, " ", sign, " ", money*100));
			break;
		case SDKPlatformType.easouyyb:
			string payInfo = goldNum+" "
				+ ServerConfig.sign + "_" + ServerConfig.market + "_"+ ServerConfig.userID + "_" + DateTime.Now.Ticks
				+" "+money;
			// The status service reply sets the pay type; GetPayTypeComplete puts its "status"
			// field in front of payInfo before calling Pay.
			GetPayType("http://" + ServerConfig.status_server + "/DataAnalysis/parameter/sdkStatus", payInfo);
			break;
		case SDKPlatformType.junhai:
			Pay(stringAppend(" ",roleData.roleId,roleData.nickname,ServerConfig.serverId,"元宝","207000010",goldNum,money,sign));
			break;
		case SDKPlatformType.AnySDK:
			Pay(money+" "+roleData.moneyData.gold+" "+sign+"|"+System.DateTime.Now.Ticks);
			break;
		case SDKPlatformType.huowu:
			int huowuVip = roleData.vipType > 0 ? roleData.vipType % 100 + 1 : 0;
			// Uses commas as separators; the VIP field is "vip" followed by the mapped level, so
			// vipType 161 gives "vip62".
			Pay(stringAppend(",",
			                 goldNum, // 充值游戏币数额   
				roleData.moneyData.gold, // 玩家当前拥有的游戏币数额   
				money,
			    money,
			    roleData.roleId, // 策划定义的角色ID    
			    roleData.lvl, // 策划定义的角色等级     
				roleData.nickname, // 游戏角色名称   
			    ServerConfig.serverId, // 策划定义游戏服务器ID    
			    ServerConfig.serverName, // 游戏服务器名称  
				"vip" + huowuVip,
				sign));
			break;
		case SDKPlatformType.yinhu:
		case SDKPlatformType.U8:
			Pay(String.Concat(sign,"|",System.DateTime.Now.Ticks," ",money));
			break;
		case SDKPlatformType.ycx:
		{
			Pay(stringAppend(" ",
			                 	ServerConfig.serverId, // 策划定义游戏服务器ID   
				sign +"|"+ System.DateTime.Now.Ticks,
			 	roleData.roleId, // 策划定义的角色id  
				roleData.nickname, // 游戏角色名称      
				money
				));			
		}
			break;
		case SDKPlatformType.kxylewan:			
			Pay(String.Concat(sign,"|",System.DateTime.Now.Ticks," ",money));
			break;
		case SDKPlatformType.YSDK:
			Pay(String.Concat(goldNum," ",sign,"|",System.DateTime.Now.Ticks));
			writeServerSignToLog();
			break;
			
		case SDKPlatformType.ycx19:
			Pay(String.Concat(sign,"|",System.DateTime.Now.Ticks," ",money*100," ", roleData.moneyData.gold));
			break;
		case SDKPlatformType.sy19:
			Pay(String.Concat(ServerConfig.sign, "_", ServerConfig.market, "_", TimeTransform.GetUnix(), System.DateTime.Now.Millisecond, " ", money*100, " ", roleData.moneyData.gold));
			break;
		case SDKPlatformType.sy37:
			Pay(String.Concat(goldNum," ",sign,"|",System.DateTime.Now.Ticks," ",money));
			break;
		}
	}
	
	/// <summary>
	/// Calls LanUtil.StringProfile with the separator for every argument but the last, and without
	/// it for the last. At least one argument is needed, because an empty array makes the last
	/// index -1 and throws, and a null argument throws on ToString.
	/// </summary>
	static string stringAppend(string separator, params object[] textArr) {
		string _text="";
		for(int i = 0;i < textArr.Length -1;i++){
			_text= LanUtil.StringProfile(_text,textArr[i].ToString(),separator);
		}
		_text= LanUtil.StringProfile(_text,textArr[textArr.Length-1].ToString());
		return _text;
	}


	private void GetPayType(string url, string info) {
		LoadManager.getInstance().LoadJson(url, GetPayTypeComplete, info, GetPayTypeError);
	}
	/// <summary>
	/// Parses the reply as a JSON object and reads "status"; customParam is the payInfo string
	/// passed in by GetPayType.
	/// </summary>
	private void GetPayTypeComplete(LoadParam param) {
		Dictionary<string, object> obj = MiniJSON.Json.Deserialize(param.text) as Dictionary<string, object>;
		string status = JsonUtil.getString(obj, "status");
		Pay(status + " " + param.customParam);
	}

	private void GetPayTypeError(LoadRequest request) {

	}

	#region vivo
	private void GetOrderFromPhp(string text) {
		// userID needs an underscore, since the part after the first one is sent as uid; a userID
		// without one throws IndexOutOfRangeException.
		string uid = ServerConfig.userID.Split('_')[1];

		// The order request carries the money token (index 2 of text) and ext as sign|market|uid;
		// text itself travels as customParam to loadServerComplete.
		LoadManager.getInstance().LoadJson(string.Format("http://" + ServerConfig.vivo_server + "/jalsalor/api/pay_callback.php?r=vivo&type=PUSH&money={0}&ext={1}|{2}|{3}",
				text.Split(' ')[2], ServerConfig.sign,
				ServerConfig.market,uid),
		                                   loadServerComplete, 
			text,
			loadServerError);
	}
	#endregion vivo

	#region quXun
	private void GetOrderId(string str, string url) {
		RoleData roleData = RolePlayer.getInstance().roleData;


		// URL-encodes the role and server names before appending them; str travels unchanged as
		// customParam to loadServerComplete.
		url += string.Format("&roleID={0}&roleName={1}&serverID={2}&serverName={3}",roleData.roleId,
			DataUtils.UrlEncode(roleData.nickname),ServerConfig.serverId,DataUtils.UrlEncode(ServerConfig.serverName));
		LoadManager.getInstance().LoadJson(url, loadServerComplete, str, loadServerError);
	}
	#endregion
	/// <summary>
	/// Shared completion callback for the Vivo, WeiUU and QuXun order requests. It branches on the
	/// current platform rather than on which request finished, and ends by calling the SDK "Pay"
	/// with the assembled info.
	/// </summary>
	void loadServerComplete(LoadParam param) {
		string info = "";
		Dictionary<string, object> infoObj = MiniJSON.Json.Deserialize(param.text) as Dictionary<string, object>;
		switch(SDKPlatform.CUR_PLATFORM){
		case SDKPlatformType.Vivo:
			Print(param.text);
			// Puts the order number and access key in front of the original text from
			// GetOrderFromPhp, separated by spaces.
			string orderNumber = JsonUtil.getString(infoObj,"orderNumber");
			string accessKey = JsonUtil.getString(infoObj,"accessKey");
			string custom = param.customParam as string;
			info=orderNumber +" "+accessKey +" "+custom;
			break;
#region weiUU
		case SDKPlatformType.WeiUU:
			string state = JsonUtil.getString(infoObj, "state");
			Print("state=" + state);
			// Only state "1" leads to payment, with orderID read from the nested "data.orderID"
			// path; any other state returns without calling the SDK.
			if (state == "1") {
				string orderID = JsonUtil.getString(infoObj, "data.orderID");
				info = param.customParam + " " + orderID;
			}else
				return;
			break;
		#endregion weiUU
		#region quXun
		case SDKPlatformType.QuXun:
			// An empty or missing orderId returns here without a Pay call.
			info = JsonUtil.getString(infoObj, "orderId");
			if (string.IsNullOrEmpty(info))
				return;
			break;
		#endregion quXun
		}
		Print(info);
		// Platforms without a case arrive here with info still empty, and it is passed as an
		// argument rather than treated as null.
		CallSDKInterface("Pay", info);
	}
	
	void loadServerError(LoadRequest error) {
		// Failures go only to Print, which does nothing, and no payment call follows.
		Print("请求订单错误--" + error.requestUrl);
	}
	

	#endregion
	#endregion

	#region 登录/角色/等级
	/// <summary>
	/// Only yyw, zhidian, junhai, huowu and JiuBang send createRole, and not for markets in
	/// yywDontCreateRole.
	/// </summary>
	internal static void createRole() {
		switch(SDKPlatform.CUR_PLATFORM) {

		case SDKPlatformType.yyw:
		case SDKPlatformType.zhidian:
		case SDKPlatformType.junhai:
		case SDKPlatformType.huowu:
		case SDKPlatformType.JiuBang:
			if (yywDontCreateRole.Contains(ServerConfig.market))
				return;
			CallSDKInterface("createRole");
            break;
		}
	}

	#endregion

	#region 点击退出
	/// <summary>
	/// 按退出键后忽略按键的帧数
	/// </summary>
	private const int EXIT_KEY_FRAMES = 10;
	/// <summary>
	/// 计数器
	/// </summary>
	int count = 0;
	/// <summary>
	/// count acts as a cooldown. A press sets it to 1, each later fixed step increments it, and it
	/// resets to 0 once it passes EXIT_KEY_FRAMES, so presses are not read for about ten fixed
	/// steps.
	/// </summary>
	void FixedUpdate() {
		if(count > 0) {
			if (++count > EXIT_KEY_FRAMES) 
				count = 0;
		} else {
			// Because && binds tighter than ||, the condition reads as Escape, or Home together
			// with count == 0.
			if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home) && count == 0) {
				count ++;
					Exit ();
			}
		}
	}
	#endregion
	#region vivo 
	public static void ServerLogin() {
		int serverId = ServerConfig.serverId;
		switch(SDKPlatform.CUR_PLATFORM) {
		case SDKPlatformType.Vivo:
			break;
		}
	}
	#endregion

	#region 游戏地区等信息上传

	/// <summary>
	/// Starts as "enterServer" and is switched to "createRole" by the first ljapp or Quick report.
	/// </summary>
	private static string enterType = "enterServer";

	/// <summary>
	/// Builds one platform-specific description of the current role and sends it to the SDK
	/// "UpdatePlayerInfo" method; platforms without a case leave sender null and send nothing. Role
	/// data comes from PlayerData here, while Pay reads it from RolePlayer.
	/// </summary>
	public static void UpdatePlayerInfo() {
		RoleData roleData = PlayerData.getInstance().data;
		string sender = null;
		string nickName = roleData.nickname;
		string factionName = roleData.factionVo.name;
		// A nickname equal to the text for key "19" is replaced with the text for key "105310",
		// the same text used when the faction name is empty.
		if(nickName.Equals(LanUtil.getValue("19"))) {
			nickName = LanUtil.getValue("105310");
		}
		if(string.IsNullOrEmpty(factionName)) {
			factionName = LanUtil.getValue("105310");
		}
		string serverName = ServerConfig.serverName;
		if(serverName.Split(' ').Length > 1) {
			serverName = serverName.Split(' ')[0] + "-" + serverName.Split(' ')[1];
		}

		// Scene 60100 always reports level 1, whatever roleData.lvl holds.
		int roleLvl = roleData.sceneId == 60100?1:roleData.lvl;

		Print("roleLvl=" + roleLvl + "  sceneId=" + roleData.sceneId);

		#region 获取VipID,161转换为62;
		// Zero or negative vipType gives 0; both 61 and 161 map to 62, since only vipType % 100 is
		// kept.
		int vipId =roleData.vipType > 0? roleData.vipType%100+1 : 0;
		
		#endregion 获取VipID,161转换为62	
		
		switch (SDKPlatform.CUR_PLATFORM) {
			#region yijie

		case SDKPlatformType.yijie:
			sender = "{0} {1} {2} {3} {4} {5} {6} {7} {8}";
			sender = string.Format(sender,
				                       roleData.roleId // 策划定义的角色id
				,nickName 	// 游戏角色名称
				,roleLvl 	// 策划定义的角色等级
				,ServerConfig.serverId 			// 策划定义游戏服务器ID
				,serverName 			// 游戏服务器名称
				,roleData.moneyData.gold 		// 玩家当前拥有的游戏币数额
				,roleData.vipType 				// 玩家VIP等级
				,factionName			// 所属公会名称，如果没有则传空
				,CreateRoleTime);	// 创建角色时间
			break;
			#endregion
			#region uc
		case SDKPlatformType.uc:
		case SDKPlatformType.uc2:
			sender = "{0} {1} {2} {3} {4} {5}";
			sender = String.Format(sender,
				                       roleData.roleId, // 策划定义的角色id
				nickName, 	// 游戏角色名称
				roleLvl, 	// 策划定义的角色等级
				ServerConfig.serverId, 			// 策划定义游戏服务器ID
				serverName, 			// 游戏服务器名称
				CreateRoleTime); 			// 创建角色时间
			break;
			#endregion
			
			#region 中国移动MM
		case SDKPlatformType.syg:
			sender = String.Concat(ServerConfig.serverId, " ", serverName, " ", nickName, " ", roleLvl);
			break;
			#endregion
			
			#region 网游互动通
		case SDKPlatformType.TanWan:
		case SDKPlatformType.TanWanDW:
		case SDKPlatformType.TanWanMS:
		case SDKPlatformType.TanWan51:
			sender = ServerConfig.serverId + "";
			break;
			#endregion
			
			#region 应用汇
		case SDKPlatformType.ljapp:
			sender = String.Concat(enterType, " ", roleData.roleId," ",  nickName, " ", roleLvl, " ",  ServerConfig.serverId, " ",  serverName, " ",  roleData.moneyData.gold, " ",  roleData.vipType.ToString(), " ",  factionName);
			// On the first call, the recursive call runs with "createRole" and sends that string
			// first; the outer call then sends the "enterServer" string it built earlier. The SDK
			// therefore gets createRole before enterServer, and later calls send only createRole.
			if (enterType == "enterServer") {
				enterType = "createRole";
				UpdatePlayerInfo();
			}
			break;
			#endregion

		case SDKPlatformType.Quick:
			sender = String.Concat(enterType, " ", ServerConfig.serverId, " ", serverName, " ", nickName, " ", roleData.roleId, " ", roleLvl, " ", roleData.vipType, " ", roleData.moneyData.gold, " ", factionName);
			if (enterType == "enterServer") {
				enterType = "createRole";
				UpdatePlayerInfo();
			}
			break;

		case SDKPlatformType.OPPO:
			sender = ServerConfig.serverId + " " + nickName + " " + roleLvl;
			break;

		case SDKPlatformType.shenqi:
			sender = ServerConfig.serverId + " " + ServerConfig.serverId + " " + roleData.roleId + " " + roleData.nickname;
			break;

		case SDKPlatformType.WeiUU:
			sender = roleData.roleId + " " + roleLvl + " " + nickName + " " + ServerConfig.serverId + " " + serverName + " " + roleData.vipType + " " + roleData.moneyData.gold;
			break;

		case SDKPlatformType.JjEfun:
		case SDKPlatformType.EFun:
			sender = nickName + " " + roleLvl + " " + ServerConfig.serverId + " " + serverName + " " + roleData.roleId;
			break;

		case SDKPlatformType.zhidian:
			sender = stringAppend(",",roleData.roleId,roleLvl,roleData.nickname,ServerConfig.serverId,ServerConfig.serverName);
			break;
		case SDKPlatformType.ZSY:
			sender = roleData.roleId + " " + serverName + " " + roleLvl;
			break;

		case SDKPlatformType.Vivo:
			sender = roleData.roleId + " " + roleLvl + " " + ServerConfig.serverId + " " + nickName;
			break;
		case SDKPlatformType.huawei:
			sender = roleLvl + " " + nickName + " " + ServerConfig.serverId + " " + factionName;
			break;
		case SDKPlatformType.easouyyb:
		case SDKPlatformType.YSDK:	
		case SDKPlatformType.CyQQ:		
		case SDKPlatformType.LxQQ:		
		case SDKPlatformType.LsyQQ:		
		case SDKPlatformType.QQ:
		case SDKPlatformType.XyzzQQ:			
			sender = ServerConfig.serverId + " " + nickName + " " + roleLvl;
			break;
		case SDKPlatformType.JiuBang:
			sender = nickName + "&" + roleLvl + "&" + ServerConfig.serverId + "&" + ServerConfig.serverName + "&" + roleData.moneyData.gold + "&" + vipId + "&" + roleData.league_name;
			break;
		case SDKPlatformType.yyw:
			sender = roleData.roleId + " " + roleData.nickname + " " + roleLvl + " " + ServerConfig.serverId + " " + ServerConfig.serverName;
			break;

		case SDKPlatformType.junhai:
			int junhaiVip = roleData.vipType > 0? roleData.vipType%100+1 : 0;
			string junhaiFactionName = roleData.league_name == null ? "unknown" : roleData.league_name;
			sender = stringAppend(","
			                      ,ServerConfig.serverId,ServerConfig.serverName,roleData.roleId,roleData.nickname,roleLvl
			                      ,junhaiVip,roleData.moneyData.gold,junhaiFactionName);
			break;
		case SDKPlatformType.AnySDK:
			//roleId|角色名字|玩家等级|服务器|区服
			sender = roleData.roleId+" "+nickName + " "+ roleLvl+" "+ServerConfig.serverId+" "+serverName;
			// When IsCreateRole is true, the SDK also gets a one-time CreateRole call with the
			// same sender; the flag is then cleared so later updates skip it.
			if (IsCreateRole){
				CallSDKInterface("CreateRole", sender);
				IsCreateRole = false;
			}
			break;
		case SDKPlatformType.yinhu://寅虎
			sender = ServerConfig.serverId + " " + serverName + " " + roleData.roleId + " "+ nickName + " " + roleLvl + " " + roleData.moneyData.gold
				+ " "+ ToolUtil.career[roleData.career] + " " + vipId;
			if(IsCreateRole) {
				CallSDKInterface("CreateRole", sender);
				IsCreateRole = false;
			}

			break;
		case SDKPlatformType.U8://迅幻
			sender = ServerConfig.serverId + " " + serverName + " " + roleData.roleId + " "+ nickName + " " + roleLvl
				+ " "+ vipId + " " + roleData.moneyData.gold;
			if(IsCreateRole) {
				CallSDKInterface("CreateRole", sender);
				IsCreateRole = false;
			}
			break;
		case SDKPlatformType.ycx:
			sender = ServerConfig.serverId+"";
			break;
		case SDKPlatformType.huowu:
			{
				// Overrides factionName with league_name, or "none" when it is null, in place of
				// the default set above.
				factionName = roleData.league_name == null ? "none" : roleData.league_name;
				int scVip = roleData.vipType > 0 ? roleData.vipType % 100 + 1 : 0;
				sender = stringAppend(",",
				                      roleData.roleId,
					roleData.moneyData.gold,
					roleData.lvl,
					roleData.nickname,
					ServerConfig.serverId,
					ServerConfig.serverName,
					factionName,
					scVip);
				break;
			}
		case SDKPlatformType.kxylewan:
			sender=nickName + " " + serverName + " " + roleLvl + " " + roleData.moneyData.gold;
			break;
		case SDKPlatformType.ycx19:	
		case SDKPlatformType.sy19:	
			sender = ServerConfig.serverId + " " + serverName + " " + roleData.roleId + " " 
			+ nickName + " " + roleData.lvl + " "+ factionName + " " + CreateRoleTime + " " + roleData.vipType;
			break;
		case SDKPlatformType.sy37:
			sender = ServerConfig.serverId + " " + serverName + " " + roleData.roleId + " "+ nickName + " " + roleData.lvl + " "
				+ roleData.moneyData.gold + " " + factionName+ " " + roleData.vipType+ " " + CreateRoleTime;
			if(IsCreateRole) {
				CallSDKInterface("CreateRole", sender);
				IsCreateRole = false;
			}
			break;
		}
		// Sends only when a case filled sender.
		if(sender != null) {
			Print(sender);
			CallSDKInterface("UpdatePlayerInfo", sender);
		}
	}
	#endregion
	#region 等级上传（改变）
	/// <summary>
	/// Forwards the level as the single Java argument for the listed platforms; other platforms
	/// ignore level changes.
	/// </summary>
	public static void UpdateLevel(int level) {
		switch (SDKPlatform.CUR_PLATFORM) {
		case SDKPlatformType.yijie:
		case SDKPlatformType.uc:
		case SDKPlatformType.ZSY:
		case SDKPlatformType.shenqi:
		case SDKPlatformType.WeiUU:
		case SDKPlatformType.JjEfun:
		case SDKPlatformType.Quick:
		case SDKPlatformType.EFun:
		case SDKPlatformType.ljapp:
		case SDKPlatformType.syg:
		case SDKPlatformType.junhai:
		case SDKPlatformType.AnySDK:
		case SDKPlatformType.yinhu:
		case SDKPlatformType.uc2:
		case SDKPlatformType.huowu:
		case SDKPlatformType.U8:
		case SDKPlatformType.ycx19:
		case SDKPlatformType.sy37:
		case SDKPlatformType.sy19:
		case SDKPlatformType.Vivo:
		case SDKPlatformType.JiuBang:
			CallSDKInterface("UpdateLevel", level);
			break;
		}
	}


	#endregion

	#region 计费位置/猜你喜欢
	string[] moveInfo;
	/// <summary>
	/// Expects "x y" with two float tokens; fewer tokens or non-numeric text throws. Input is
	/// ignored while MoveUtil.canMove() is false.
	/// </summary>
	public void OnMove(string direction) {
		if (MoveUtil.canMove()) {
			moveInfo = direction.Split(' ');
			Joystick.position.x = float.Parse (moveInfo [0]);
			Joystick.position.y = float.Parse (moveInfo [1]);
		}
	}
	
	public void OnPress(string attackType) {
		Print ("新游按键事件:" + attackType);
		// int.Parse throws on non-numeric input.
		int attackKey = int.Parse(attackType);

		// Below 5, only key 0 acts, clicking the NPC dialog when one is open; negative values also
		// land here and do nothing.
		if (attackKey < 5) {
			if (attackKey == 0 && NpcTalkPopup.instance != null) {
				NpcTalkPopup.instance.Click(null);
			}
		}else {
			switch(attackKey) {
			case 5:
				// Key 5 toggles the experience panel, and the bottom bar in the opposite sense,
				// only while MainPanel.isShowIconState is true; key 7 does nothing.
				if(MainPanel.isShowIconState){
					if(ExpPanel.isShow){
						AppFacade.getInstance().SendNotification("hideExpPanel");
						AppFacade.getInstance().SendNotification("hideOrShowBottom",true);
					}else{
						AppFacade.getInstance().SendNotification("showExpPanel",10);
						AppFacade.getInstance().SendNotification("hideOrShowBottom",false);
					}
				}
				break;
			case 6:
				AppFacade.getInstance().SendNotification("change_monster");
				break;
			case 7:
				break;
			case 8:
				if(TaskCell.Instance != null)
					TaskCell.Instance.onClick(null);
				break;
			}
		} 
	}
	#endregion

	#region 注销渠道

	internal static void TurnToAppStore() {
	}
	
	public void CheckYYBLogin(string check) {
    }

    public void CheckLoginOut(string check) {
    }

    public void CheckShowCenter(string check) {
    }

    #endregion

}
