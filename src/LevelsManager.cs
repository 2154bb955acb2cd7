public class LevelsManager
{
	// 0-based index of the level that the game scene plays.
	public static int levelToLoad;
}
