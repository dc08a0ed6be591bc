// Plain stand-ins for the two ad services the scenes call: ShowAddBanner prints the banner asked for,
// as "banner POSITION", and shows nothing else.
using UnityEngine;

public static class DorbeVan
{
	public enum TeldetixAdPostion { BannerCenter, BannerTop, MidScreen, BottomCenter }

	public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Out.WriteLine("banner " + position);
}

public static class TeldetixAli
{
	public enum TeldetixAdPostion { Bottom }

	public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Out.WriteLine("banner " + position);
}
