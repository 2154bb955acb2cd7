/// <summary>
/// A level that a player made, as listed.
/// </summary>
public class LVO
{
	public string levelname;

	public string uname;

	public int played;
}
