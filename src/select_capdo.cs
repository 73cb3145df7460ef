/*
 * Level button: a click plays the shared "nhacnut" sound, bounces the button, parses its own name
 * into level_name and level, and raises load_level.kt. After 0.4 s it hides its grandparent panel
 * and shows on.
 */
using UnityEngine;
using System.Collections;

public class select_capdo : MonoBehaviour {

	public GameObject on;
	
	public GameObject on_collider;
	public static string level_name;
	public static string level;
	// Use this for initialization
	void Start () {
	}
	

	void On_Collider()
	{
		if (on_collider !=null) {
			foreach (Transform child in on_collider.transform)
			{
				child.GetComponent<Collider2D>().enabled=true;
			}
		}
		
	}
	
	void off_Collider()
	{
		
		foreach (Transform child in transform.parent.transform)
		{
			child.GetComponent<Collider2D>().enabled=false;
		}
		
	}
	
	IEnumerator chemtre()
	{
		
		iTween.ScaleFrom(gameObject, new Vector3(0.5f,0.5f,0), 0.2f);
		yield return new WaitForSeconds(0.4f);
		transform.parent.parent.gameObject.SetActive(false);
		on.gameObject.SetActive(true);
	}
	
	void OnMouseDown ()
	{
		GameObject nhac=GameObject.Find("nhacnut");
		nhac.gameObject.GetComponent<AudioSource>().Play();
		StartCoroutine(chemtre());
		
		// The name must hold an underscore: "grid_3" gives level_name "grid" and level "3".
		// Without one, index 1 throws before load_level.kt is set.
		string[] setting_sence=name.Split("_"[0]);		
		level_name=setting_sence[0];
		level=setting_sence[1];
		
		
		load_level.kt=true;
	}
}
