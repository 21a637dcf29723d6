using UnityEngine;
using Xunit;

public class ExitAndGamepadTests {
	[Fact]
	public void BackKeyShowsTheExitTipsOnceThenExits() {
		Host.Start(SDKPlatformType.uc, 1);
		Host.Frames(KeyCode.None, 10);
		ExitTipsPopup.instance = null;
		LoginGiftDataCenter.loginDay = 1;
		LoginGiftDataCenter.untakenDays.Add(2);
		Assert.Empty(Host.Frames(KeyCode.Escape, 0));
		Assert.NotNull(ExitTipsPopup.instance);
		Assert.Empty(Host.Frames(KeyCode.Escape, 9));
		Assert.Equal(new[] { "currentActivity.Exit()" }, Host.Frames(KeyCode.Escape, 10));

		ExitTipsPopup.instance = null;
		Application.loadedLevelName = "login";
		Assert.Equal(new[] { "currentActivity.Exit()" }, Host.Frames(KeyCode.Home, 10));
		Application.loadedLevelName = "test";
		LoginGiftDataCenter.untakenDays.Clear();
		Assert.Equal(new[] { "currentActivity.Exit()" }, Host.Frames(KeyCode.Escape, 10));
		Assert.Null(ExitTipsPopup.instance);
	}

	[Fact]
	public void OnMoveMovesTheStickUnlessAnNpcTalks() {
		GameObject go = Host.Start(SDKPlatformType.uc, 1);
		NpcTalkPopup.instance = null;
		go.SendMessage("OnMove", "0.5 -1");
		Assert.Equal(0.5f, Joystick.position.x);
		Assert.Equal(-1f, Joystick.position.y);
		NpcTalkPopup.instance = new NpcTalkPopup();
		go.SendMessage("OnMove", "1 1");
		Assert.Equal(0.5f, Joystick.position.x);
	}

	[Fact]
	public void OnPressClicksTheNpcTogglesTheExpPanelAndDoesTheTask() {
		GameObject go = Host.Start(SDKPlatformType.uc, 1);
		NpcTalkPopup.instance = new NpcTalkPopup();
		go.SendMessage("OnPress", "0");
		Assert.Null(NpcTalkPopup.instance);
		go.SendMessage("OnPress", "0");

		ExpPanel.isShow = false;
		MainPanel.isShowIconState = false;
		go.SendMessage("OnPress", "5");
		Assert.False(ExpPanel.isShow);
		MainPanel.isShowIconState = true;
		go.SendMessage("OnPress", "5");
		Assert.True(ExpPanel.isShow);
		go.SendMessage("OnPress", "5");
		Assert.False(ExpPanel.isShow);

		object task = null;
		AppFacade.getInstance().RegisterObserver("doTask", delegate(object body) { task = body; });
		TaskCell.Instance = new TaskCell();
		TaskCell.Instance.taskId = 3;
		go.SendMessage("OnPress", "8");
		Assert.Equal(3, task);
	}
}
