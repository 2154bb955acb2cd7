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
	/// Animates entries in from offsets: group 1 drops from val above, group 2 scales up 0.2 s
	/// apart after 0.3 s, and group 3 rises from below 0.3 s apart.
	/// </summary>
	public void Open()
	{
		this.userLevelsPop.SetActive(true);
		foreach (GameObject gameObject in this.objectsType1)
		{
			iTween.Stop(gameObject);
			iTween.MoveFrom(gameObject, iTween.Hash(new object[]
			{
				"y",
				gameObject.transform.position.y + this.val,
				"time",
				1f,
				"delay",
				0f
			}));
		}
		float num = 0.3f;
		foreach (GameObject gameObject2 in this.objectsType2)
		{
			iTween.Stop(gameObject2);
			iTween.ScaleFrom(gameObject2, iTween.Hash(new object[]
			{
				"Scale",
				Vector3.zero,
				"time",
				0.5f,
				"delay",
				num
			}));
			num += 0.2f;
		}
		num = 0f;
		foreach (GameObject gameObject3 in this.objectsType3)
		{
			iTween.Stop(gameObject3);
			iTween.MoveFrom(gameObject3, iTween.Hash(new object[]
			{
				"y",
				gameObject3.transform.position.y - this.val,
				"time",
				0.5f,
				"delay",
				num
			}));
			num += 0.3f;
		}
		// Waits until entries have begun laying out before both scrollbars go back to the start.
		base.Invoke("SetScrolValToStart", 0.5f);
		// Leaving multiplayer lets the upgrade page lock checks apply again.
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

	private float val = 1000f;
}
