using UnityEngine;

/// <summary>
/// The shop's bike model: one object per item in each part, and only the previewed one shown.
/// </summary>
public class BikeUpgrade_Menu : MonoBehaviour
{
	public void UpdateBike()
	{
		this.ShowItem(this.bikes, this.current_bikeMenu);
		this.ShowItem(this.jackets, this.current_jacketMenu);
		this.ShowItem(this.helmets, this.current_helmetMenu);
		this.ShowItem(this.pants, this.current_pantMenu);
	}

	private void ShowItem(GameObject[] items, int item)
	{
		for (int i = 0; i < items.Length; i++)
		{
			items[i].SetActive(i == item - 1);
		}
	}

	public GameObject[] bikes;

	public GameObject[] jackets;

	public GameObject[] helmets;

	public GameObject[] pants;

	public int current_bikeMenu = 1;

	public int current_jacketMenu = 1;

	public int current_helmetMenu = 1;

	public int current_pantMenu = 1;
}
