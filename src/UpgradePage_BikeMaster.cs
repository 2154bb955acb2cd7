/*
 * Shows and hides the upgrade page and drives its presentation. Open swaps set1 for set2,
 * registers the page for back navigation and slides its buttons in. About 0.8 s later it shows the
 * unlock-all object while any entry in the shared itemsLocksStatus is still 1. Awake stores the
 * instance statically and hides the page, so the page appears only through Open. The item picker
 * calls moveCamTo and SetBikesRotation to move the main camera and flash an effect, and calls
 * GotoLevel and GotoLvlFromWC to stop on a locked item or to start the chosen level.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UpgradePage_BikeMaster : MonoBehaviour
{
	private void Awake()
	{
		UpgradePage_BikeMaster.instance = this;
		// Hidden right after registering, so instance is set even though the page starts inactive.
		base.gameObject.SetActive(false);
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
		// Restores the layout that Open swapped.
		this.set1.SetActive(true);
		this.set2.SetActive(false);
	}

	public void Open()
	{
		base.gameObject.SetActive(true);
		Debug.Log("Open Upgrade Page");
		this.set1.SetActive(false);
		this.set2.SetActive(true);
		this.UpdatePageStatus();
		base.Invoke("checkNow", 0.8f);
		// MoveFrom starts each element 1000 units above its local position (the unlock object 500
		// below) and eases it back, with delays of 0.2, 0.3 and 0.4 s staggering the three.
		iTween.MoveFrom(this.backbtn, iTween.Hash(new object[]
		{
			"y",
			1000,
			"time",
			0.4,
			"delay",
			0.2,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.easeOutBack
		}));
		iTween.MoveFrom(this.coinsbtn, iTween.Hash(new object[]
		{
			"y",
			1000,
			"time",
			0.4,
			"delay",
			0.3,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.easeOutBack
		}));
		iTween.MoveFrom(this.UnlockAllBikesObj, iTween.Hash(new object[]
		{
			"y",
			-500,
			"time",
			0.4,
			"delay",
			0.4,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.easeOutBack
		}));
		if (AdManager.instance)
		{
			AdManager.instance.RunActions(AdManager.PageType.Upgrade, 1, 0);
		}
	}

	public void refreshButtons()
	{
		base.Invoke("checkNow", 0.8f);
	}

	private void checkNow()
	{
		bool allUnlocked = true;
		Debug.Log("lengtht--------------- " + UpgradeController_BM.itemsLocksStatus.Length);
		// A single flag of 1 keeps the unlock-all object visible; it is hidden only when no flag
		// is 1.
		for (int i = 0; i < UpgradeController_BM.itemsLocksStatus.Length; i++)
		{
			if (UpgradeController_BM.itemsLocksStatus[i] == 1)
			{
				allUnlocked = false;
			}
		}
		if (allUnlocked)
		{
			this.UnlockAllBikesObj.SetActive(false);
		}
		else
		{
			this.UnlockAllBikesObj.SetActive(true);
		}
	}

	public void OpenLvlSelection()
	{
		this.Close();
		BS_Menu.Obj.ShowLevels();
	}

	public void GotoLevel(GameObject Go = null)
	{
		// In single player a locked item halts here; isItemLocked shows the buy alert or opens the
		// store first.
		if (!Menu_BikeMaster.IsMultiPlayer && this.upgradeCtrScriptRef.isItemLocked())
		{
			return;
		}
		if (Go != null && Go.GetComponent<Collider>())
		{
			Go.GetComponent<Collider>().enabled = false;
		}
	}

	public void GotoLvlFromWC()
	{
		// SelectedLevel is 1-based and levelToLoad is 0-based, so selecting level 3 loads index 2.
		LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel - 1;
		Debug.Log("LLMenu" + LevelsManager.levelToLoad);
		loading.LoadTheLevel("loadingpage");
		loading.LoadTheLevel("InGameNew");
	}

	public void moveCamTo(int i)
	{
		// Index 1 (Jersey in the controller's order) uses trouserCamPos, 2 uses helmetPos and 3
		// uses pantCamPos; 0, 4 and any other index use upgradeCamPos.
		if (i == 1)
		{
			this.targPos = this.trouserCamPos.position;
			this.targRotation = this.trouserCamPos.rotation.eulerAngles;
		}
		else if (i == 2)
		{
			this.targPos = this.helmetPos.position;
			this.targRotation = this.helmetPos.rotation.eulerAngles;
		}
		else if (i == 3)
		{
			this.targPos = this.pantCamPos.position;
			this.targRotation = this.pantCamPos.rotation.eulerAngles;
		}
		else
		{
			this.targPos = this.upgradeCamPos.position;
			this.targRotation = this.upgradeCamPos.rotation.eulerAngles;
		}
		this.SetBikesRotation();
		// Both tweens take 1 s, so the camera reaches its position and rotation together.
		iTween.MoveTo(Camera.main.gameObject, iTween.Hash(new object[]
		{
			"position",
			this.targPos,
			"time",
			1
		}));
		iTween.RotateTo(Camera.main.gameObject, iTween.Hash(new object[]
		{
			"rotation",
			this.targRotation,
			"time",
			1
		}));
	}

	public void SetBikesRotation()
	{
		if (SoundManager.obj)
		{
			SoundManager.obj.PlaySource1Clip(1, 0f);
		}
		this.bikeUpgradeEffect.SetActive(true);
		base.Invoke("hidebikeEffect", 1f);
	}

	private void hidebikeEffect()
	{
		// CancelInvoke drops every pending hide, so after two calls 0.5 s apart the effect hides 1
		// s after the first call, not the second.
		base.CancelInvoke("hidebikeEffect");
		this.bikeUpgradeEffect.SetActive(false);
	}

	public void AnimateBikeObject()
	{
		Debug.Log(" bef Complete");
		// completeAnim only logs, 1.1 s later.
		base.Invoke("completeAnim", 1.1f);
	}

	public void completeAnim()
	{
		Debug.Log(" on Complete");
	}

	public void backClose()
	{
		this.Close();
		BS_Menu.Obj.ShowLevels();
	}

	public void UpdatePageStatus()
	{
		Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
		// Removed before it is added, so the handler stays subscribed once however often the page opens.
		BackNavController.backfunctionEvent -= this.checkBack;
		BackNavController.backfunctionEvent += this.checkBack;
		// Whole names only: each name in the list stands between underscores.
		if (!(BackNavController.pageNavigationStr + "_").Contains("_" + base.name + "_"))
		{
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + base.name;
			BackNavController.Instance.Checklist(base.gameObject);
			Debug.Log(" add this Name " + base.name);
		}
		Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
	}

	private void checkBack()
	{
	}

	public LevelSelection_BikeMaster lvlSelctionScript;

	public Menu_BikeMaster menuScriptRef;

	public UpgradeController_BM upgradeCtrScriptRef;

	public Transform upgradeCamPos;

	public Transform trouserCamPos;

	public Transform pantCamPos;

	public Transform helmetPos;

	public GameObject bikeObjectRef;

	public GameObject set1;

	public GameObject set2;

	public GameObject bikeUpgradeEffect;

	public static UpgradePage_BikeMaster instance;

	public GameObject backbtn;

	public GameObject coinsbtn;

	private float val = 150f;

	private Vector3 targPos = Vector3.zero;

	private Vector3 targRotation = Vector3.zero;

	public static int bikeUpgradeVisits = 0;

	public GameObject UnlockAllBikesObj;
}
