using UnityEngine;

/// <summary>
/// Store links: this app's page and its publisher's page.
/// </summary>
public static class AGameUtils
{
	public static void rateUsLink()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}

	public static void moreAppsLink()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=" + Application.companyName);
	}
}
