/*
 * Controls the user-levels popup. Open shows it, animates its entries in and switches the menu to
 * single player; the navigation methods close it before opening the main menu, world selection,
 * created levels or downloaded levels. Both scrollbars are reset half a second after opening.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserLevels_BM : MonoBehaviour
{
	private void OnEnable()
	{
	}

	private void SetScrolValToStart()
	{
		this.scroll.value = 0f;
		this.scroll2.value = 0f;
	}

	public void Close()
	{
		this.userLevelsPop.SetActive(false);
	}

	/// <summary>
	/// Animates entries in from offsets: group 1 drops from offset above, group 2 scales up 0.2 s
	/// apart after 0.3 s, and group 3 rises from below 0.3 s apart.
	/// </summary>
	public void Open()
	{
		this.userLevelsPop.SetActive(true);
		foreach (GameObject entry in this.objectsType1)
		{
			// Stops tweens already running on the entry before a new one is added.
			iTween.Stop(entry);
			iTween.MoveFrom(entry, iTween.Hash(new object[]
			{
				"y",
				entry.transform.position.y + this.offset,
				"time",
				1f,
				"delay",
				0f
			}));
		}
		float delay = 0.3f;
		foreach (GameObject entry in this.objectsType2)
		{
			iTween.Stop(entry);
			iTween.ScaleFrom(entry, iTween.Hash(new object[]
			{
				"Scale",
				Vector3.zero,
				"time",
				0.5f,
				"delay",
				delay
			}));
			delay += 0.2f;
		}
		delay = 0f;
		foreach (GameObject entry in this.objectsType3)
		{
			iTween.Stop(entry);
			iTween.MoveFrom(entry, iTween.Hash(new object[]
			{
				"y",
				entry.transform.position.y - this.offset,
				"time",
				0.5f,
				"delay",
				delay
			}));
			delay += 0.3f;
		}
		base.Invoke("SetScrolValToStart", 0.5f);
		// Opening this popup sets single-player mode, so the upgrade page's lock check in
		// GotoLevel applies afterwards.
		Menu_BikeMaster.IsMultiPlayer = false;
	}

	public void OpenMenu()
	{
		this.Close();
		this.menuScriptRef.Open(0f);
	}

	public void OpenWorldSelection()
	{
		this.Close();
		this.woldselectionRef.Open();
	}

	public void OpenCreatedLvlPop()
	{
		this.Close();
		this.createPop1.SetActive(true);
		// The popup is shown before its slider is filled with the created levels.
		SlidercreatelvlControlHorizontal.mee.setCreatedItems();
	}

	public void OpenDownloadedLevels()
	{
		this.Close();
		this.downloadPop.SetActive(true);
		SliderControlHorizontal.mee.setDownloadedItems();
	}

	public Menu_BikeMaster menuScriptRef;

	public SelectWorld_BM woldselectionRef;

	public GameObject[] objectsType1;

	public GameObject[] objectsType2;

	public GameObject[] objectsType3;

	public GameObject userLevelsPop;

	public GameObject createPop1;

	public GameObject createPop2;

	public GameObject downloadPop;

	public Scrollbar scroll;

	public Scrollbar scroll2;

	public SlidercreatelvlControlHorizontal userCreatedLvlsScriptRef;

	/// <summary>
	/// Vertical distance from which the first and third groups start before moving to their rest
	/// positions.
	/// </summary>
	private float offset = 1000f;
}
