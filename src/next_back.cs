/*
 * Pages through objects carrying tag_name and named "1", "2" and so on, keeping active only the
 * one whose name equals the static count. The script sits on sibling buttons named "next",
 * "previous" and "return". A click changes count and raises kt on the next and previous siblings.
 * Each of those then refreshes in its own Update.
 */
using UnityEngine;

public class next_back : MonoBehaviour {
	public GameObject[] capdo;
	public string tag_name;
	/// <summary>
	/// Static, so every next_back button shares one page index, and Start resets it to 1.
	/// </summary>
	public static int count;
	public int count_max;
	public bool kt;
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
		
		// Only the button named "previous" reacts here: at page 1 it fades to half alpha and its
		// collider is disabled so it stops taking clicks.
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
	
	// Update is called once per frame
	void Update () {
		// kt is a one-shot refresh request set by OnMouseDown, so the fades and the page switch
		// run once per click rather than every frame.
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

	void OnMouseDown ()
	{
		transform.parent.transform.FindChild("next").gameObject.GetComponent<next_back>().kt=true;
		transform.parent.transform.FindChild("previous").gameObject.GetComponent<next_back>().kt=true;

		GameObject nhac=GameObject.Find("nhacnut");
		nhac.gameObject.GetComponent<AudioSource>().Play();
		iTween.ScaleFrom(gameObject, new Vector3(0.5f,0.5f,0), 0.2f);

		if (name=="next") {		
			count+=1;
		}
		if (name=="previous") {
			count-=1;
		}
		
		if (name=="return") {
			count=1;
		}
		// Clamps count to 1..count_max; for example, with count_max 3, pressing next on page 3
		// makes 4, which is cut back to 3.
		if (count>=count_max) {
			count=count_max;
		}
		
		if(count<=1){
			count =1;
		}
	}
	
}
