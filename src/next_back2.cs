/*
 * Another copy of the paging button with a static count kept apart from next_back and next_back1.
 * It pairs with the object in doi: a click updates count, flags both buttons, and raises
 * load_level.kt. Then each button's Update fades and disables it at the ends of the range and
 * reactivates the matching tagged page.
 */
using UnityEngine;

public class next_back2 : MonoBehaviour {
	public GameObject[] capdo;
	public string tag_name;
	/// <summary>
	/// Separate from next_back1.count, so the two pagers keep independent pages within the same
	/// scene.
	/// </summary>
	public static int count;
	public int count_max;
	public bool kt;	
	
	
	
	public GameObject doi;
	// Use this for initialization
	void Start () {
		capdo=GameObject.FindGameObjectsWithTag(tag_name);
		count=1;
		
		foreach (GameObject temp in capdo) {
			if(temp.name==count.ToString())
			{
				temp.gameObject.SetActive(true);
			}else
			{
				temp.gameObject.SetActive(false);
			}
		}
		
		
		if(count<=1){
			
			if(name=="previous")
			{
				iTween.FadeTo(gameObject, 0.5f, 0);
				GetComponent<Collider2D>().enabled=false;
			}
		}else
		{
			if(name=="previous")
			{
				iTween.FadeTo(gameObject, 1, 0);
				GetComponent<Collider2D>().enabled=true;
			}
		}
		
		
		
		
		
		if(count>=count_max){
			
			if(name=="next")
			{
				iTween.FadeTo(gameObject, 0.5f, 0);
				GetComponent<Collider2D>().enabled=false;
			}
		}else
		{
			if(name=="next")
			{
				iTween.FadeTo(gameObject, 1, 0);
				GetComponent<Collider2D>().enabled=true;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Cleared before acting, so a single click gives exactly one refresh pass in the next
		// frame.
		if(kt==true)
		{
			kt=false;
			if(count<=1){
				
				if(name=="previous")
				{
					iTween.FadeTo(gameObject, 0.5f, 0);
					GetComponent<Collider2D>().enabled=false;
				}
			}else
			{
				if(name=="previous")
				{
					iTween.FadeTo(gameObject, 1, 0);
					GetComponent<Collider2D>().enabled=true;
				}
			}
			
			
			
			
			
			if(count>=count_max){
				
				if(name=="next")
				{
					iTween.FadeTo(gameObject, 0.5f, 0);
					GetComponent<Collider2D>().enabled=false;
				}
			}else
			{
				if(name=="next")
				{
					iTween.FadeTo(gameObject, 1, 0);
					GetComponent<Collider2D>().enabled=true;
				}
			}
			
			
			
			
			
			
			
			foreach (GameObject temp in capdo) {
				if(temp.name==count.ToString())
				{
					temp.gameObject.SetActive(true);
				}else
				{
					temp.gameObject.SetActive(false);
				}
			}
			
		}
	}
	void chamche()
	{
		
	}
	
	void OnMouseDown ()
	{
		gameObject.GetComponent<Animator>().Play("hieuung");
		doi.gameObject.GetComponent<next_back2>().kt=true;
		kt=true;
		if (name=="next") {		
			count+=1;
		}
		if (name=="previous") {
			count-=1;
		}
		
		if (name=="return") {
			count=1;
		}
		// For example, with count_max 4 and count 4, next gives 5, then 4; previous from 1 gives
		// 0, then 1.
		if (count>=count_max) {
			count=count_max;
		}
		
		if(count<=1){
			count =1;
		}
		// Set on every click, including clicks that the clamps turn into no change.
		load_level.kt=true;
		
		
		
	}
	
}
