/// <summary>
/// Race state shared between the scripts; statics, so it survives scene loads.
/// </summary>
public static class Constants
{
	public static bool gameStart, gamePause, BikeCrash, tutorial, wrongwaycheck;

	public static int rateuscounter;
}
