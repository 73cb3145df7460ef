using UnityEngine;

public class complete : MonoBehaviour {
    public Sprite img_help_complete;    
	// Use this for initialization
	void Start () {       
        // Shows the completion image only when the help tutorial's level 1 is running.
        if (Application.loadedLevelName == "level5x5" && click_icon.kt_help && click_level.level == 1)
        {
            GetComponent<SpriteRenderer>().sprite = img_help_complete;            
         }
    }
	
	// Update is called once per frame
	void Update () {		
	}
}
