/*
 * Shows elapsed play time as minutes and seconds on the attached UI Text. The total is a static
 * float shared by all instances, and it grows by each frame's delta while kt_time is false.
 */
using UnityEngine;
using UnityEngine.UI;
public class Times : MonoBehaviour {
	public static float timess;
	public int phut;
	public int giay;
	public static string p;
	public static string g;
	public static bool kt_time;

	// Use this for initialization
	void Start () {
		timess+=Time.deltaTime;
		phut=(int)timess/60;
		giay=(int)timess%60;
		
		if(phut<10)
		{
			p="0"+phut.ToString();
			
		}else
		{
			p=phut.ToString();
		}
		if(giay<10)
		{
			g="0"+giay.ToString()+"'";
			
		}else
		{
			g=giay.ToString()+"'";
		}
		
		gameObject.GetComponent<Text>().text=p+":"+g;
	}
	
	// Update is called once per frame
	void Update () {
		if (kt_time==false) {
			
			
			
			timess+=Time.deltaTime;
			// The int cast applies before dividing, so 125.7 s gives 125, then phut 2 and giay 5,
			// drawn as 02:05'.
			phut=(int)timess/60;
			giay=(int)timess%60;
			
			if(phut<10)
			{
				p="0"+phut.ToString();
				
			}else
			{
				p=phut.ToString();
			}
			if(giay<10)
			{
				g="0"+giay.ToString()+"'";
				
			}else
			{
				g=giay.ToString()+"'";
			}
			
			gameObject.GetComponent<Text>().text=p+":"+g;
			
			
			
		}		
	}
}
