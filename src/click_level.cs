/*
 * Level button: Update keeps its collider off while option is active; a click clears
 * click_icon.kt_help, plays the "nhacnut" sound, stores its own name as the level number and,
 * after a 0.5 s animation, loads scene "level" plus select_capdo.level_name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class click_level : MonoBehaviour {
    public static int level;
    public GameObject option;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (option.gameObject.activeSelf)
        {
            //khoá level
            gameObject.GetComponent<Collider2D>().enabled=false;
        }else
        {
            gameObject.GetComponent<Collider2D>().enabled = true;
        }
	}
    IEnumerator lv()
    {
        iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0.5f), 0.2f);
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("level" + select_capdo.level_name);
    }
    void OnMouseDown()
    {       
        click_icon.kt_help = false;
        GameObject nhac = GameObject.Find("nhacnut");
        nhac.gameObject.GetComponent<AudioSource>().Play();
        // int.Parse throws FormatException unless the name is an integer; a button named "12"
        // gives 12.
        level = int.Parse(name);
        StartCoroutine(lv());
    }
    void OnMouseUp()
    {
    }
} 
