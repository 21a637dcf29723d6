using System;
using System.Collections.Generic;
using System.IO;
using AssemblyCSharp;
using Message.Game;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays Unity and the game server for the tests: one role, a channel, the scene "test".
/// </summary>
public class Host {
	public static GameObject Start(SDKPlatformType platform, int market) {
		SDKPlatform.CUR_PLATFORM = platform;
		ServerConfig.market = market;
		ServerConfig.sign = "s7";
		ServerConfig.serverId = 7;
		ServerConfig.serverName = "S7 灵域";
		RoleData role = new RoleData();
		role.roleId = 1001;
		role.nickname = "Hero";
		role.lvl = 12;
		role.vipType = 161;
		role.moneyData.gold = 500;
		PlayerData.getInstance().data = role;
		Application.loadedLevelName = "test";
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "sdkinterface-tests");
		Directory.CreateDirectory(Application.persistentDataPath);
		SDKInterface.Create();
		return SDKInterface.Instance.gameObject;
	}

	/// <summary>
	/// What reaches the SDK while action runs.
	/// </summary>
	public static List<string> Calls(Action action) {
		int before = AndroidJavaObject.calls.Count;
		action();
		return AndroidJavaObject.calls.GetRange(before, AndroidJavaObject.calls.Count - before);
	}

	/// <summary>
	/// One frame with key held, then frames more frames.
	/// </summary>
	public static List<string> Frames(KeyCode key, int frames) {
		return Calls(delegate {
			Input.heldKey = key;
			SDKInterface.Instance.gameObject.SendMessage("FixedUpdate");
			Input.heldKey = KeyCode.None;
			for (int i = 0; i < frames; i++)
				SDKInterface.Instance.gameObject.SendMessage("FixedUpdate");
		});
	}
}
