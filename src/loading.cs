/*
 * Shows scene-loading progress: LoadTheLevel starts an asynchronous load in a static field, and
 * each frame Update turns its progress into a percentage label and bar fill. OnLevelWasLoaded
 * clears the load afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
public class loading : MonoBehaviour
{
    public static AsyncOperation asyncObject;
    public static string levelname=string.Empty;
    public Text progressTxt;
    public static int Int_val=0;
    private static Vector3 ImgOrgPos;
    public static loading Instance;
    public Image LoadingBar;

    public void Awake()
    {
        Instance = this;
        LoadingBar.fillAmount = 0f;
    }

    public static void LoadTheLevel(string str)
	{
        Int_val = 0;
        asyncObject = Application.LoadLevelAsync(str);
    }

    public void Update()
    {
        if (asyncObject != null)
        {
            // Truncates to a whole percent capped at 100; for example, progress 0.456 gives 45 and
            // a fill of 0.45.
            int progress = Mathf.Min((int)(asyncObject.progress * 100), 100);
            progressTxt.text = "loading" + progress + " %";
            LoadingBar.fillAmount = progress / 100f;
        }
    }

    public void HandleActive(bool On)
    {
        if (On)
        {
            progressTxt.text = "99%";
        }
    }
    private void OnLevelWasLoaded()
    {
        // Clearing the load stops Update from rewriting the label and bar.
        asyncObject = null;
    }
}
