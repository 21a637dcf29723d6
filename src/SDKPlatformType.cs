/// <summary>
/// 渠道
/// </summary>
public enum SDKPlatformType {
	/// <summary>
	/// No member sets a value, so each counts from zero by position: yijie 0, OPPO 10, huawei 20,
	/// sy37 48.
	/// </summary>
	yijie, easou, uc, uc2, Quick, baidu, XyzzBaidu, ljapp, syg, mumayi,
	OPPO, JjEfun, EFun, shenqi, TanWan, TanWanDW, TanWanMS, TanWan51, LeWan, WeiUU,
	huawei, qihoo, QQ, CyQQ, XyzzQQ, LxQQ, LsyQQ, Vivo, YY, dayu,
	JiuBang, mi, yyw, zhidian, ZSY, QuXun, FeiYue, easouyyb, junhai, AnySDK,
	huowu, yinhu, U8, ycx, kxylewan, YSDK, ycx19, sy19, sy37
}
