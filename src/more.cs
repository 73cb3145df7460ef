using UnityEngine;

public class more : MonoBehaviour {
	public string URL;
	// Use this for initialization
	void Start () {
		URL="https://play.google.com/store/apps/developer?id=ExampleDeveloper";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown (){
			
	// The developer page URL already carries a query string, so the device flag is appended with
	// an ampersand.
	Application.OpenURL(URL +"&device=UNITY_ANDROID");
		
	}
	
	
}
