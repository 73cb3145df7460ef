using UnityEngine;
using UnityEngine.UI;

public class text_level : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Only level 1 of level5x5 with the help flag set gets the tutorial title.
		if(Application.loadedLevelName=="level5x5" && click_icon.kt_help==true && click_level.level==1)
		{
			gameObject.GetComponent<Text>().text="How to play ";
		}
		else
		{
			gameObject.GetComponent<Text>().text="Level "+click_level.level;
		}


	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
