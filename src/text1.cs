using UnityEngine;
using UnityEngine.UI;

public class text1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	 // Reads click_level.level once at start; later changes are not shown.
	 gameObject.GetComponent<Text>().text="Level "+click_level.level;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
