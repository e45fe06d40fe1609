/*
 * Declares shared enums for ad networks, queue order, banner sizes, analytics providers, tween
 * settings and platforms; every member has an explicit value, so reordering members keeps their
 * numbers.
 */
using UnityEngine;

public enum AdNetworkTypeBanner
{
	ADMOBBANNER = 28
}

public enum NativeAds
{
	ADMOBNATIVEAD = 27
}

public enum AdNetworkQueueType
{
	RoundRobin = 1,
	Priority = 2
}

public enum AdmobBannerSize
{
	Banner = 1,
	MediumRectangle = 2,
	IABBanner = 3,
	Leaderboard = 4,
	SmartBanner = 5
}

public enum Analytics
{
	NoAnalytics = 0,
	Google = 16,
	Flurry = 17
}
public enum CAAnalytics
{
	FireBaseAnalytics=1,
	GoogleAnalytics=2,
	FlurryAnalytics=3
}

public enum TweenType
{
 Once	=	0,
 Loop	=	1,
 PingPong =	2
}

public enum EaseType
{
 Linear = 0,
 EaseInQuad = 1,
 EaseOutQuad = 2
}

public enum Platform
{
	Google=41,
    Apple=42,
    Amazon=43
}
