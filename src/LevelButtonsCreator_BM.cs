using UnityEngine;

public class LevelButtonsCreator_BM : MonoBehaviour
{
	// Level n's button shows _sprits[n - 1].
	public Sprite[] _sprits;
}
