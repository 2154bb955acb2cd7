using UnityEngine;

public class Moregamesbtn : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }


    public void MoreGames()
    {
        // With no ad service present, pressing the button does nothing.
        if (AdManager.instance != null)
        {
            AdManager.instance.ShowMoreGames();
        }
    }
}
