/*
 * Each frame after a half-second delay, the button measures its distance to objToCheck. When
 * close, it grows and publishes its level number as the selected level; otherwise it shrinks. It
 * is also tinted by its lock flag.
 */
using UnityEngine;

public class LevelSObject : MonoBehaviour
{
	public Transform objToCheck, selected;
	public TextMesh lvlNumber;
	public SpriteRenderer skin;
	public SliderControllerNew sliderControlerRef;
	Vector3 orgPos;
	public LevelButtonsCreator_BM levelsBtnCreatorRef;
	bool canCheck;
	public Color col1,col2;
	public int isLock;

	void Start ()
	{
		orgPos = transform.localPosition;
		// Distance checks start only after half a second, once canCheck is set.
		Invoke ("ActiveChecking", 0.5f);
	}

	public void UpdateSprite(){
		// The level text is one-based, so level "3" uses sprite index 2.
		skin.sprite = levelsBtnCreatorRef._sprits [int.Parse (lvlNumber.text) - 1];
	}
	void ActiveChecking ()
	{
		canCheck = true;
	}

	void LateUpdate ()
	{
		if(!canCheck)
			return;

		// The distance is rounded first, so 3.4 becomes 3 (focused) and 3.6 becomes 4 (not
		// focused).
		if (checkFocusedBtn () < 4) {
			iTween.ScaleTo (this.gameObject, iTween.Hash ("Scale", Vector3.one * 9f, "time", 0.5));
			LevelSelection_BikeMaster.SelectedLevel = int.Parse (lvlNumber.text);
		} else {
			iTween.ScaleTo (this.gameObject, iTween.Hash ("Scale", Vector3.one * 8.1f, "time", 0.5));
		}
		if(isLock==1)
			skin.color=col2;
		else
			skin.color=col1;
	}

	int checkFocusedBtn ()
	{
		
		int distance = Mathf.RoundToInt (Vector3.Distance (transform.position, objToCheck.position));
		Debug.Log (this.name + " : " + distance);
		return distance;
	}
}
