using System.IO;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class PayTests : IClassFixture<CenterServer> {
	CenterServer server;

	public PayTests(CenterServer server) {
		this.server = server;
		ServerConfig.center_server = server.address;
		ServerConfig.vivo_server = server.address;
		ServerConfig.status_server = server.address;
	}

	static string Pay(SDKPlatformType platform) {
		Host.Start(platform, 1);
		return string.Join("\n", Host.Calls(delegate { SDKInterface.Instance.Pay(100); }));
	}

	static void Message(string msg) {
		SDKInterface.Instance.gameObject.SendMessage("OnMessage", msg);
	}

	[Fact]
	public void DirectPayPassesTheChannelsLineAndSomeWriteTheServerSign() {
		Assert.Equal("currentActivity.Pay(10 1001 Hero 12 s7|1)", Pay(SDKPlatformType.uc));
		SDKInterface.RemoveServerLog();
		Assert.Matches(@"^currentActivity\.Pay\(100 207000010 s7\|1\|\d+ 10\)$", Pay(SDKPlatformType.QQ));
		Assert.Equal("s7", File.ReadAllText(Application.persistentDataPath + "/server.data").Trim());
	}

	[Fact]
	public void OrderPayCarriesTheServersOrder() {
		Host.Start(SDKPlatformType.Vivo, 1);
		Message("Login u42");
		Assert.Matches(@"^currentActivity\.Pay\(vivo\d+ \w+ 元宝 可购买游戏中道具 10 161 12 无 1001 Hero S7-灵域\)$", Pay(SDKPlatformType.Vivo));
		Assert.Matches(@"^currentActivity\.Pay\(207000010 元宝 100元宝 10 s7\|1\|\d+ wyhjh\d+\)$", Pay(SDKPlatformType.WeiUU));
		Assert.Matches(@"^currentActivity\.Pay\(quxun\d+\)$", Pay(SDKPlatformType.QuXun));
		Assert.Matches(@"^currentActivity\.Pay\(3 100 s7_1_1_u42_\d+ 10\)$", Pay(SDKPlatformType.easouyyb));
	}

	[Fact]
	public void NoOrderNoPay() {
		Host.Start(SDKPlatformType.QuXun, 1);
		Message("LoginOut");
		Assert.Empty(Pay(SDKPlatformType.QuXun));
		Message("Login u42");
		ServerConfig.center_server = "127.0.0.1:1";
		ServerConfig.status_server = "127.0.0.1:1";
		Assert.Empty(Pay(SDKPlatformType.WeiUU));
		Assert.Empty(Pay(SDKPlatformType.easouyyb));
	}

	[Fact]
	public void LoginMessageGivesTheOrderItsUserAndLoginOutClearsIt() {
		Host.Start(SDKPlatformType.WeiUU, 1);
		Message("Login u77");
		Assert.NotEmpty(Pay(SDKPlatformType.WeiUU));
		Assert.NotNull(server.Request("userID=u77&"));
		Message("LoginOut");
		Assert.Empty(Pay(SDKPlatformType.WeiUU));
		Assert.Equal("", ServerConfig.userID);
	}

	[Fact]
	public void SendMsgToPhpSendsTheLoggedSignThenRemovesTheLog() {
		Host.Start(SDKPlatformType.YSDK, 1);
		SDKInterface.writeServerSignToLog();
		ServerConfig.sign = "s9";
		SDKInterface.Instance.gameObject.SendMessage("SendMsgToPhp", "http://" + server.address + "/yyb?t=1");
		Assert.Equal("/yyb?t=1&serverFlag=s7&market=1", server.Request("/yyb?t=1"));
		Assert.False(File.Exists(Application.persistentDataPath + "/server.data"));
		File.WriteAllText(Application.persistentDataPath + "/server.data", "");
		SDKInterface.Instance.gameObject.SendMessage("SendMsgToPhp", "http://" + server.address + "/yyb?t=2");
		Assert.Equal("/yyb?t=2&serverFlag=s9&market=1", server.Request("/yyb?t=2"));
	}
}
