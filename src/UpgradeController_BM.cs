/*
 * Runs the upgrade screen's item picker. The player chooses a category (bike, jersey, helmet,
 * pants or pack), steps through numbered items, previews each one on the menu bike and buys locked
 * ones with coins. Choosing a category sets currentCategoryIndex, which picks the price list, the
 * saved lock key, the button skins and the camera pose. Choosing an item stores a 1-based number
 * in the static currentItemSelectedIndex. The current category's lock flags live in the static
 * itemsLocksStatus, which the upgrade page also reads. Awake must build the prices before any
 * lookup, and the locks are reloaded on each category change and each purchase.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeController_BM : MonoBehaviour
{
	private void Awake()
	{
		// Fills priceDetailsList before Start or any button handler reads a price, since every
		// price lookup indexes it by category.
		this.AddPricesInfo();
		// Exposes this instance through a static field; a later Awake on another instance replaces
		// it.
		UpgradeController_BM.obj = this;
	}

	private void Start()
	{
		// GetInt returns 0 for a missing key, so this block runs only on the first launch, and it
		// marks that launch done before writing the bikeVideo defaults.
		if (PlayerPrefs.GetInt("installed") == 0)
		{
			PlayerPrefs.SetInt("installed", 1);
			PlayerPrefs.SetInt("bikeVideo1", 0);
			PlayerPrefs.SetInt("bikeVideo2", 1);
			PlayerPrefs.SetInt("bikeVideo3", 1);
			PlayerPrefs.SetInt("bikeVideo4", 2);
			PlayerPrefs.SetInt("bikeVideo5", 2);
			PlayerPrefs.SetInt("bikeVideo6", 3);
			PlayerPrefs.SetInt("bikeVideo7", 3);
			PlayerPrefs.SetInt("bikeVideo8", 4);
			PlayerPrefs.SetInt("bikeVideo9", 5);
			PlayerPrefs.SetInt("bikeVideo10", 5);
		}
		// The category index starts at 0, so disabling these marks the first category button and
		// the first item's type button as selected.
		this.buttons[this.currentCategoryIndex].interactable = false;
		this.typeButtons[this.currentCategoryIndex].interactable = false;
		this.updateTypeButtonSkins();
		base.Invoke("SetScrolValToStart", 0.5f);
		// Loads category 0's lock flags into the shared static array.
		this.getLocksStatus();
		this.CheckPNBtnsStatus();
		this.itemPriceTxt2.text = "Available";
		this.setSpecifications();
		this.buybtnkk.SetActive(false);
	}

	private void OnEnable()
	{
		// Coroutines stop when the object is disabled, so a step cut off during its 0.3 s wait
		// would leave isReady false; re-enabling clears that.
		this.isReady = true;
	}

	private void SetScrolValToStart()
	{
		this.scroll.value = 0f;
	}

	public void UpgradePlaybtn()
	{
		// isItemLocked may show the buy alert or open the store, so checking it has side effects.
		if (this.isItemLocked())
		{
			// The buy alert means the coins suffice; otherwise the store has already been opened.
			if (this.BuyAlert.activeSelf)
			{
				this.BuyItemYes();
			}
		}
		else
		{
			// Reached only for an unlocked item, so GotoLevel's own lock check passes, and it
			// disables this object's collider, if any, before the level is loaded.
			UpgradePage_BikeMaster.instance.GotoLevel(base.gameObject);
			UpgradePage_BikeMaster.instance.GotoLvlFromWC();
		}
	}

	public void SelectCategory(string name)
	{
		this.currentSelection = name;
		// A name not found in selections leaves currentCategoryIndex unchanged, while
		// currentSelection still takes the new name.
		for (int i = 0; i < this.selections.Length; i++)
		{
			if (this.selections[i] == this.currentSelection)
			{
				this.currentCategoryIndex = i;
			}
			this.buttons[i].interactable = true;
		}
		// The camera pose is chosen by index: SelectCategory("Helmet") gives index 2, which moves
		// the camera to the helmet pose.
		UpgradePage_BikeMaster.instance.moveCamTo(this.currentCategoryIndex);
		this.buttons[this.currentCategoryIndex].interactable = false;
		Debug.Log("currentSelection" + this.currentSelection);
		this.updateTypeButtonSkins();
		// Bike details show only for Bike and Pack, the two categories whose items reach
		// UpdateSpecs.
		if (this.currentSelection == this.selections[0] || this.currentSelection == this.selections[4])
		{
			this.bikeDetails.SetActive(true);
		}
		else
		{
			this.bikeDetails.SetActive(false);
		}
		this.scroll.value = 0f;
		// All type buttons become selectable again and the new category's locks are loaded, but
		// currentItem and currentItemSelectedIndex keep the previous item number.
		this.resetTypeBtnsState();
		this.getLocksStatus();
	}

	private void updateTypeButtonSkins()
	{
		for (int i = 0; i < this.typeButtons.Length; i++)
		{
			// buttonSkins needs one entry per category, and each skins array needs at least as
			// many sprites as there are type buttons.
			this.typeButtons[i].image.overrideSprite = this.buttonSkins[this.currentCategoryIndex].skins[i];
		}
	}

	private void resetTypeBtnsState()
	{
		for (int i = 0; i < this.typeButtons.Length; i++)
		{
			this.typeButtons[i].interactable = true;
		}
	}

	public void chooseItem(int numb)
	{
		if (UpgradePage_BikeMaster.instance != null)
		{
			UpgradePage_BikeMaster.instance.SetBikesRotation();
		}
		Debug.Log(" choosen Itme " + numb + " currentSelection " + this.currentSelection);
		// Stored 1-based: item n uses typeButtons[n - 1], itemsLocksStatus[n - 1] and price[n -
		// 1].
		UpgradeController_BM.currentItemSelectedIndex = numb;
		if (this.currentSelection == this.selections[0])
		{
			// Bike items also refresh the name and stat sprites; clothing items only change the
			// menu selection.
			this.bikeUpgradeRef.current_bikeMenu = numb;
			this.UpdateSpecs(numb, 1);
		}
		else if (this.currentSelection == this.selections[1])
		{
			this.bikeUpgradeRef.current_jacketMenu = numb;
		}
		else if (this.currentSelection == this.selections[2])
		{
			this.bikeUpgradeRef.current_helmetMenu = numb;
		}
		else if (this.currentSelection == this.selections[3])
		{
			this.bikeUpgradeRef.current_pantMenu = numb;
		}
		else if (this.currentSelection == this.selections[4])
		{
			// A pack sets all four parts to the same item number.
			this.bikeUpgradeRef.current_bikeMenu = numb;
			this.bikeUpgradeRef.current_helmetMenu = numb;
			this.bikeUpgradeRef.current_jacketMenu = numb;
			this.bikeUpgradeRef.current_pantMenu = numb;
			this.UpdateSpecs(numb, 2);
		}
		this.resetTypeBtnsState();
		// Disabling the chosen item's button marks it as selected; numb must be at least 1.
		this.typeButtons[numb - 1].interactable = false;
		// The menu bike is rebuilt from the current_*Menu values, so a locked item is previewed
		// before it is bought.
		this.bikeUpgradeRef.UpdateBike();
		Debug.Log(" clicked on item" + numb);
		// Shows Buy and the price for a locked item, or Available for an owned one, and commits
		// only the owned choice.
		this.checkLockStatusAndShowPrices(numb);
	}

	private void checkLockStatusAndShowPrices(int index)
	{
		// Item 1 is treated as owned without reading the lock flags.
		if (index == 1)
		{
			this.playButton.image.overrideSprite = this.plyButtonsSkins[0];
			this.Upg_play.SetActive(true);
			this.Buy_text.text = string.Empty;
			this.itemPriceTxt.text = string.Empty;
			this.itemPriceTxt2.text = "Available";
			this.buybtnkk.SetActive(false);
			// Only owned items reach UpdateOrgBikeVals, so the static BikeUpgrade selection
			// changes only for items the player has.
			this.UpdateOrgBikeVals();
		}
		else
		{
			// A flag of 1 means locked; BuyItemYes writes 0 when the item is bought.
			if (UpgradeController_BM.itemsLocksStatus[index - 1] == 1)
			{
				this.Upg_play.SetActive(false);
				this.Buy_text.text = "Buy";
				this.playButton.image.overrideSprite = this.plyButtonsSkins[1];
				// Example: in category 2 (Helmet, copied from price3), a locked item 3 shows
				// price[2], which is 200.
				this.itemPriceTxt.text = this.priceDetailsList[this.currentCategoryIndex].price[index - 1].ToString();
				Debug.Log(UpgradeController_BM.currentItemSelectedIndex + "=currentindex");
				this.itemPriceTxt2.text = this.priceDetailsList[this.currentCategoryIndex].price[index - 1].ToString();
				this.buybtnkk.SetActive(true);
			}
			else
			{
				this.playButton.image.overrideSprite = this.plyButtonsSkins[0];
				this.Upg_play.SetActive(true);
				this.Buy_text.text = string.Empty;
				this.itemPriceTxt.text = string.Empty;
				this.itemPriceTxt2.text = "Available";
				this.buybtnkk.SetActive(false);
				this.UpdateOrgBikeVals();
			}
		}
	}

	/// <summary>
	/// Copies the previewed menu choice into the static BikeUpgrade selection for the current
	/// category; a pack copies all four parts, and an index outside 0 to 4 copies nothing.
	/// </summary>
	private void UpdateOrgBikeVals()
	{
		Debug.Log("  currentCategoryIndex in UpdateOrg BikeVals" + this.currentCategoryIndex);
		if (this.currentCategoryIndex == 0)
		{
			BikeUpgrade.current_bike = this.bikeUpgradeRef.current_bikeMenu;
		}
		else if (this.currentCategoryIndex == 1)
		{
			BikeUpgrade.current_jacket = this.bikeUpgradeRef.current_jacketMenu;
		}
		else if (this.currentCategoryIndex == 2)
		{
			BikeUpgrade.current_helmet = this.bikeUpgradeRef.current_helmetMenu;
		}
		else if (this.currentCategoryIndex == 3)
		{
			BikeUpgrade.current_pant = this.bikeUpgradeRef.current_pantMenu;
		}
		else if (this.currentCategoryIndex == 4)
		{
			BikeUpgrade.current_bike = this.bikeUpgradeRef.current_bikeMenu;
			BikeUpgrade.current_jacket = this.bikeUpgradeRef.current_jacketMenu;
			BikeUpgrade.current_helmet = this.bikeUpgradeRef.current_helmetMenu;
			BikeUpgrade.current_pant = this.bikeUpgradeRef.current_pantMenu;
		}
	}

	public bool isItemLocked()
	{
		Debug.Log("currentItemSelectedIndex:=" + UpgradeController_BM.currentItemSelectedIndex);
		bool result = true;
		// Items 0 and 1 never count as locked. An affordable locked item shows the buy alert and
		// still counts as locked.
		if (UpgradeController_BM.currentItemSelectedIndex == 0 || UpgradeController_BM.currentItemSelectedIndex == 1 || UpgradeController_BM.itemsLocksStatus[UpgradeController_BM.currentItemSelectedIndex - 1] == 0)
		{
			result = false;
		}
		else if (this.priceDetailsList[this.currentCategoryIndex].price[UpgradeController_BM.currentItemSelectedIndex - 1] <= StoreManager.totalCoins)
		{
			// Example: pants item 4 costs price4[3], which is 300, so any total of 300 coins or
			// more opens this alert.
			this.showBuyAlert();
		}
		else
		{
			// With fewer coins, for example 250 for that item, the store is opened through
			// AdManager when one exists.
			result = true;
			Debug.Log(" No sufficientCoins show Store");
			if (AdManager.instance)
			{
				AdManager.instance.BuyItem(2, true, null);
			}
		}
		return result;
	}

	private void showBuyAlert()
	{
		this.BuyAlert.SetActive(true);
	}

	public void BuyItemYes()
	{
		this.BuyAlert.SetActive(false);
		// Coins are checked again with GetCoins at confirmation instead of reusing the totalCoins
		// comparison made when the alert opened.
		if (this.priceDetailsList[this.currentCategoryIndex].price[UpgradeController_BM.currentItemSelectedIndex - 1] <= StoreManager.GetCoins())
		{
			StoreManager.DeductCoins(this.priceDetailsList[this.currentCategoryIndex].price[UpgradeController_BM.currentItemSelectedIndex - 1]);
			// The current category's saved locks are read again, the item is unlocked in them and
			// they are stored back under the same key.
			this.getLocksStatus();
			UpgradeController_BM.itemsLocksStatus[UpgradeController_BM.currentItemSelectedIndex - 1] = 0;
			PlayerPrefManager.setIntArrayVal(this.getCurrentCategoryKey(), UpgradeController_BM.itemsLocksStatus);
			// Redraws the panel for the now-owned item, which shows Available and commits the
			// choice to BikeUpgrade.
			this.checkLockStatusAndShowPrices(UpgradeController_BM.currentItemSelectedIndex);
			// Refreshes the coin display after the deduction.
			CoinsStatus.obj.updateCoins();
		}
		else if (AdManager.instance)
		{
			// If the coins no longer cover the price at confirmation, the store is opened instead.
			AdManager.instance.BuyItem(1, true, null);
		}
	}

	public void BuyItemNo()
	{
		this.BuyAlert.SetActive(false);
	}

	public void UnlockAllbikes()
	{
	}

	private void getLocksStatus()
	{
		// Overwrites the shared static array, so it holds the flags of whichever category was
		// current when it was last loaded.
		UpgradeController_BM.itemsLocksStatus = PlayerPrefManager.getIntArrayVal(this.getCurrentCategoryKey(), 1, 10);
	}

	private string getCurrentCategoryKey()
	{
		// Keys follow the category order in selections; an index outside 0 to 4 yields an empty
		// key.
		string result = string.Empty;
		if (this.currentCategoryIndex == 0)
		{
			result = PlayerPrefManager.bikesUnlocked;
		}
		else if (this.currentCategoryIndex == 1)
		{
			result = PlayerPrefManager.shirtsUnlocked;
		}
		else if (this.currentCategoryIndex == 2)
		{
			result = PlayerPrefManager.helmetsUnlocked;
		}
		else if (this.currentCategoryIndex == 3)
		{
			result = PlayerPrefManager.pantsUnlocked;
		}
		else if (this.currentCategoryIndex == 4)
		{
			result = PlayerPrefManager.totalPacksUnlocked;
		}
		return result;
	}

	/// <summary>
	/// Sets the three stat sprites from the per-item rating tables and sets the bike name. Each
	/// rating is an index into specsSkins, and the largest rating is 4, so specsSkins needs at
	/// least five sprites.
	/// </summary>
	private void UpdateSpecs(int item, int type)
	{
		// values, values2 and values3 have 11 entries, so item may range from 0 to 10; names1 has
		// 10, so here item must be at least 1.
		this.specsArray[0].overrideSprite = this.specsSkins[this.values[item]];
		this.specsArray[1].overrideSprite = this.specsSkins[this.values2[item]];
		this.specsArray[2].overrideSprite = this.specsSkins[this.values3[item]];
		// Only the logged message depends on type; both branches take the name from names1[item -
		// 1].
		if (type == 1)
		{
			this._NameTxt.text = this.names1[item - 1];
			MonoBehaviour.print("NameTxt.text is changing 1");
		}
		else
		{
			this._NameTxt.text = this.names1[item - 1];
			MonoBehaviour.print("NameTxt.text is changing 2");
		}
	}

	/// <summary>
	/// Copies price1 to price5 into fresh 10-entry arrays for categories 0 to 4; a source longer
	/// than 10 throws on the copy, and a shorter one leaves trailing zeros.
	/// </summary>
	private void AddPricesInfo()
	{
		int category = 0;
		this.priceDetailsList[category].price = new int[10];
		for (int i = 0; i < this.price1.Length; i++)
		{
			this.priceDetailsList[category].price[i] = this.price1[i];
		}
		category++;
		this.priceDetailsList[category].price = new int[10];
		for (int j = 0; j < this.price2.Length; j++)
		{
			this.priceDetailsList[category].price[j] = this.price2[j];
		}
		category++;
		this.priceDetailsList[category].price = new int[10];
		for (int k = 0; k < this.price3.Length; k++)
		{
			this.priceDetailsList[category].price[k] = this.price3[k];
		}
		category++;
		this.priceDetailsList[category].price = new int[10];
		for (int l = 0; l < this.price4.Length; l++)
		{
			this.priceDetailsList[category].price[l] = this.price4[l];
		}
		category++;
		this.priceDetailsList[category].price = new int[10];
		for (int m = 0; m < this.price5.Length; m++)
		{
			this.priceDetailsList[category].price[m] = this.price5[m];
		}
	}

	/// <summary>
	/// Each click starts a coroutine, and isReady inside it drops clicks that arrive within 0.3 s
	/// of the last step.
	/// </summary>
	public void NextItem()
	{
		base.StartCoroutine(this._NextItem());
	}

	public void PrevItem()
	{
		base.StartCoroutine(this._PrevItem());
	}

	private IEnumerator _NextItem()
	{
		if (!this.isReady)
		{
			yield break;
		}
		// currentItem is advanced and the item chosen first; CheckPNBtnsStatus then clamps it and
		// hides the arrow at either end.
		this.currentItem++;
		this.isReady = false;
		this.upgradePageRef.AnimateBikeObject();
		this.chooseItem(this.currentItem);
		this.CheckPNBtnsStatus();
		yield return new WaitForSeconds(0.3f);
		this.isReady = true;
		// Stat bars are updated only after the wait, from the clamped currentItem.
		this.setSpecifications();
	}

	/// <summary>
	/// Fills the three stat bars from per-item tables indexed by currentItem - 1, so each array
	/// needs an entry for every item.
	/// </summary>
	private void setSpecifications()
	{
		Debug.Log(this.currentItem + "===currentItem");
		this.powerimg.fillAmount = this.powerarr[this.currentItem - 1];
		this.controlsimg.fillAmount = this.controlarr[this.currentItem - 1];
		this.gripimg.fillAmount = this.griparr[this.currentItem - 1];
	}

	private IEnumerator _PrevItem()
	{
		if (!this.isReady)
		{
			yield break;
		}
		// Same as _NextItem but with a decrement; the Prev arrow is hidden on item 1.
		this.currentItem--;
		this.isReady = false;
		this.upgradePageRef.AnimateBikeObject();
		this.chooseItem(this.currentItem);
		this.CheckPNBtnsStatus();
		yield return new WaitForSeconds(0.3f);
		this.isReady = true;
		this.setSpecifications();
	}

	private void CheckPNBtnsStatus()
	{
		// Clamped to 1..typeButtons.Length. Next is hidden on the last item and Prev on the first.
		this.currentItem = Mathf.Clamp(this.currentItem, 1, this.typeButtons.Length);
		this.nxtBtn.SetActive(true);
		this.PrevBtn.SetActive(true);
		if (this.currentItem >= this.typeButtons.Length)
		{
			this.nxtBtn.SetActive(false);
		}
		if (this.currentItem <= 1)
		{
			this.PrevBtn.SetActive(false);
		}
	}

	public BikeUpgrade_Menu bikeUpgradeRef;

	public UpgradePage_BikeMaster upgradePageRef;

	public Button[] buttons;

	public Button[] typeButtons;

	public Button playButton;

	public Sprite[] plyButtonsSkins;

	public Text itemPriceTxt;

	public Text itemPriceTxt2;

	public Text Buy_text;

	public GameObject bikeDetails;

	public GameObject coinImg;

	public GameObject BuyAlert;

	/// <summary>
	/// This order defines the category index used for prices, lock keys, skins and camera poses.
	/// </summary>
	private string[] selections = new string[]
	{
		"Bike",
		"Jersey",
		"Helmet",
		"Pants",
		"Pack"
	};

	/// <summary>
	/// Starts at Bike to match currentCategoryIndex 0.
	/// </summary>
	private string currentSelection = "Bike";

	public GameObject Specifications;

	public Image[] specsArray;

	public Sprite[] specsSkins;

	/// <summary>
	/// Ratings for the first stat, read as values[item] and used as indexes into specsSkins.
	/// </summary>
	private int[] values = new int[]
	{
		0,
		3,
		1,
		2,
		3,
		3,
		2,
		3,
		4,
		4,
		4
	};

	private int[] values2 = new int[]
	{
		3,
		1,
		2,
		4,
		3,
		3,
		3,
		3,
		3,
		4,
		4
	};

	private int[] values3 = new int[]
	{
		1,
		2,
		4,
		3,
		2,
		3,
		4,
		4,
		4,
		4,
		4
	};

	public Text _NameTxt;

	private string[] names1 = new string[]
	{
		"Stingray VZR",
		"Hopper 500 XT",
		"LT Bumbleray",
		"Trailblazer II",
		"Thunderstorm",
		"Hazelslash",
		"Blazebird",
		"Tornado",
		"Lightning Bolter",
		"Blizz Ride"
	};

	private string[] names2 = new string[]
	{
		"name_1",
		"name_2",
		"name_3",
		"name_4",
		"name_5",
		"name_6",
		"name_7",
		"name_8",
		"name_9",
		"Blizz Ride"
	};

	public GameObject Upg_play;

	public Scrollbar scroll;

	/// <summary>
	/// Index into selections and priceDetailsList; only SelectCategory changes it.
	/// </summary>
	private int currentCategoryIndex;

	/// <summary>
	/// 1-based item number shared statically with the buy checks; 0 and 1 count as unlocked.
	/// </summary>
	public static int currentItemSelectedIndex;

	public UpgradeController_BM.TypeSkins[] buttonSkins;

	public GameObject buybtnkk;

	/// <summary>
	/// Lock flags of the current category, 1 for locked and 0 for owned, indexed by item number
	/// minus 1; the upgrade page reads it to decide whether to show its unlock-all object.
	/// </summary>
	public static int[] itemsLocksStatus;

	public GameObject nxtBtn;

	public GameObject PrevBtn;

	/// <summary>
	/// Source prices for category 0, copied into priceDetailsList in Awake.
	/// </summary>
	public int[] price1 = new int[]
	{
		0,
		1,
		1,
		2,
		2,
		3,
		3,
		4,
		4,
		5
	};

	private int[] price2 = new int[]
	{
		0,
		200,
		400,
		600,
		700,
		800,
		900,
		900,
		1000,
		1000
	};

	private int[] price3 = new int[]
	{
		0,
		100,
		200,
		250,
		300,
		300,
		350,
		400,
		600,
		650
	};

	private int[] price4 = new int[]
	{
		0,
		100,
		200,
		300,
		400,
		500,
		550,
		650,
		700,
		800
	};

	private int[] price5 = new int[]
	{
		0,
		5000,
		10000,
		20000,
		30000,
		50000,
		75000,
		100000,
		125000,
		1500000
	};

	/// <summary>
	/// Indexed by category, then by item number minus 1.
	/// </summary>
	public UpgradeController_BM.PricesDetals[] priceDetailsList = new UpgradeController_BM.PricesDetals[5];

	public static UpgradeController_BM obj = null;

	public Image powerimg;

	public Image controlsimg;

	public Image gripimg;

	public float[] powerarr;

	public float[] controlarr;

	public float[] griparr;

	/// <summary>
	/// 1-based item shown by the arrows, kept within 1 to typeButtons.Length.
	/// </summary>
	private int currentItem = 1;

	/// <summary>
	/// Cleared during an arrow step's 0.3 s wait so that further clicks are ignored.
	/// </summary>
	private bool isReady = true;

	[Serializable]
	public class PricesDetals
	{
		public int[] price;
	}

	[Serializable]
	public class TypeSkins
	{
		public Sprite[] skins;
	}
}
