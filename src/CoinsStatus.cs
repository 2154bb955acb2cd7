/*
 * Awake publishes the instance as obj; updateCoins writes StoreManager's coin total into coinsTxt.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsStatus : MonoBehaviour
{
	private void Awake()
	{
		CoinsStatus.obj = this;
	}

	public void updateCoins()
	{
		this.coinsTxt.text = StoreManager.GetCoins().ToString();
	}

	public static CoinsStatus obj;

	public Text coinsTxt;
}
