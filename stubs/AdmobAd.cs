// Stand-in for the AdMob plug-in: there is no ad network here, so an interstitial is only printed as asked for.
using System;

public class AdmobAd
{
	private static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance()
	{
		return instance;
	}

	public virtual void LoadInterstitialAd()
	{
		Console.WriteLine("ad: interstitial asked for");
	}
}
