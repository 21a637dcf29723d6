using System;
using System.Collections.Generic;
using System.IO;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class GameDataTests {
	[Fact]
	public void CreateMakesOneObjectInitsTheSdkAndReadsSdkConfig() {
		Host.Start(SDKPlatformType.uc, 1);
		SDKInterface first = SDKInterface.Instance;
		SDKInterface.Create();
		Assert.Same(first, SDKInterface.Instance);
		Assert.Single(AndroidJavaObject.calls, "currentActivity.Init()");
		Assert.Equal("1.0.0", SDKInterface.sdkConfigVersion);
		Assert.True(SDKInterface.IsDontNeedEffect);
	}

	[Fact]
	public void UpdatePlayerInfoSendsTheChannelsRoleLine() {
		Host.Start(SDKPlatformType.huawei, 1);
		PlayerData.getInstance().data.nickname = "无名氏";
		PlayerData.getInstance().data.factionVo.name = "";
		PlayerData.getInstance().data.sceneId = 60100;
		Assert.Equal(new[] { "currentActivity.UpdatePlayerInfo(1 无 7 无)" }, Host.Calls(SDKInterface.UpdatePlayerInfo));

		Host.Start(SDKPlatformType.U8, 1);
		SDKInterface.IsCreateRole = true;
		Assert.Equal(new[] {
			"currentActivity.CreateRole(7 S7-灵域 1001 Hero 12 62 500)",
			"currentActivity.UpdatePlayerInfo(7 S7-灵域 1001 Hero 12 62 500)"
		}, Host.Calls(SDKInterface.UpdatePlayerInfo));
		Assert.False(SDKInterface.IsCreateRole);

		Host.Start(SDKPlatformType.Quick, 1);
		Assert.Equal(new[] {
			"currentActivity.UpdatePlayerInfo(createRole 7 S7-灵域 Hero 1001 12 161 500 无)",
			"currentActivity.UpdatePlayerInfo(enterServer 7 S7-灵域 Hero 1001 12 161 500 无)"
		}, Host.Calls(SDKInterface.UpdatePlayerInfo));
	}

	[Fact]
	public void UpdateLevelReachesOnlyTheListedChannels() {
		Host.Start(SDKPlatformType.uc, 1);
		Assert.Equal(new[] { "currentActivity.UpdateLevel(13)" }, Host.Calls(delegate { SDKInterface.UpdateLevel(13); }));
		Host.Start(SDKPlatformType.mi, 1);
		Assert.Empty(Host.Calls(delegate { SDKInterface.UpdateLevel(13); }));
	}

	[Fact]
	public void CreateRoleSkipsOtherChannelsAndTheYywMarkets() {
		Host.Start(SDKPlatformType.junhai, 1);
		Assert.Equal(new[] { "currentActivity.createRole()" }, Host.Calls(SDKInterface.createRole));
		Host.Start(SDKPlatformType.junhai, 1760001);
		Assert.Empty(Host.Calls(SDKInterface.createRole));
		Host.Start(SDKPlatformType.mi, 1);
		Assert.Empty(Host.Calls(SDKInterface.createRole));
	}

	[Fact]
	public void CreateTimeLogFeedsThePlayerInfoWithFallbacks() {
		Host.Start(SDKPlatformType.uc, 1);
		string log = Application.persistentDataPath + "/CreateTime.data";
		SDKInterface.WriteCreateTime();
		Assert.InRange(long.Parse(File.ReadAllText(log)), Now() - 5, Now());
		File.WriteAllText(log, "1500000000\n");
		Assert.EndsWith(" 1500000000)", Host.Calls(SDKInterface.UpdatePlayerInfo)[0]);
		File.WriteAllText(log, "");
		Assert.InRange(LastField(), Now() - 5, Now());
		File.Delete(log);
		Assert.InRange(LastField(), Now() - 5, Now());
	}

	static long Now() {
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	static long LastField() {
		string line = Host.Calls(SDKInterface.UpdatePlayerInfo)[0];
		return long.Parse(line.Substring(line.LastIndexOf(' ') + 1).TrimEnd(')'));
	}

	[Fact]
	public void MarketChecksFollowTheMarketLists() {
		int[] markets = { 2100003, 40030001, 2980001, 1 };
		bool[,] expected = {
			// IsAppStoreRate, IsYYBLogin, IsNeedLoginOut, IsNeedShowCenter
			{ false, true, true, false },
			{ false, false, true, false },
			{ true, false, false, true },
			{ false, false, false, false }
		};
		for (int i = 0; i < markets.Length; i++) {
			ServerConfig.market = markets[i];
			Assert.Equal(new[] { expected[i, 0], expected[i, 1], expected[i, 2], expected[i, 3] },
				new[] { SDKInterface.IsAppStoreRate, SDKInterface.IsYYBLogin, SDKInterface.IsNeedLoginOut, SDKInterface.IsNeedShowCenter });
		}
	}

	[Fact]
	public void PlainCallsPassNameAndParameterToTheSdk() {
		Host.Start(SDKPlatformType.uc, 1);
		List<string> calls = Host.Calls(delegate {
			SDKInterface.Login();
			SDKInterface.Login("qq");
			SDKInterface.LoginOut();
			SDKInterface.ShowCenter();
			SDKInterface.ShieldPush(true);
			SDKInterface.PopupDialog("Title", "Some text");
			SDKInterface.copyToClipboard("abc");
			SDKInterface.GetChannelID();
		});
		Assert.Equal(new[] {
			"currentActivity.Login()", "currentActivity.Login(qq)", "currentActivity.LoginOut()", "currentActivity.ShowCenter()",
			"currentActivity.ShieldPush(True)", "currentActivity.PopupDialog(Title Some text)", "currentActivity.setClipboard(abc)",
			"currentActivity.GetChannelID()"
		}, calls);
	}
}
