/// <summary>
/// The items the rider wears in a level.
/// </summary>
public class BikeUpgrade
{
	public static int current_bike = 1;

	public static int current_jacket = 1;

	public static int current_helmet = 1;

	public static int current_pant = 1;
}
