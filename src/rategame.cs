using UnityEngine;
using System.Collections;

public class rategame : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator chemtre()
	{
		iTween.ScaleFrom(gameObject, new Vector3(0.5f,0.5f,0), 0.2f);
		yield return new WaitForSeconds(0.2f);
		
		// Opened only after the 0.2 s wait so the press-scale animation finishes first.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ScissorsCutButtons");
		
	}
	void OnMouseDown ()
	{
		StartCoroutine(chemtre());
		
	}
}
