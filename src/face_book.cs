using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class face_book : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator chemtre()
    {
        iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);
        // Opens the page after the 0.2 s press animation so the tween is seen.
        yield return new WaitForSeconds(0.2f);
        Application.OpenURL("https://www.facebook.com/ExampleGameStudio/");
    }
    void OnMouseDown()
    {
        StartCoroutine(chemtre());
    }
}
