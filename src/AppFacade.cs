/*
 * Keeps one shared AppFacade that maps each message name to its registered actions;
 * SendNotification runs a name's actions in registration order with the body, and names nobody
 * registered are ignored.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 游戏消息中心：把消息发给注册了该消息名的
/// </summary>
public class AppFacade {
	private static AppFacade instance;
	private Dictionary<string, List<Action<object>>> observers = new Dictionary<string, List<Action<object>>>();

	public static AppFacade getInstance() {
		if (instance == null)
			instance = new AppFacade();
		return instance;
	}

	public void RegisterObserver(string name, Action<object> observer) {
		if (!observers.ContainsKey(name))
			observers[name] = new List<Action<object>>();
		// Registering the same action twice adds it twice, so it runs twice per notification.
		observers[name].Add(observer);
	}

	public void SendNotification(string name, object body = null) {
		if (observers.ContainsKey(name)) {
			foreach (Action<object> observer in observers[name])
				observer(body);
		}
	}
}
