public class SDKPlatform {
	/// <summary>
	/// 当前包的渠道
	/// </summary>
	public static SDKPlatformType CUR_PLATFORM;
}
