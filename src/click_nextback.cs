/*
 * Next and back paging buttons for the high-score table, sharing the static count. Each click
 * moves count by one, clamps it, updates which button can be pressed, then shows only the child of
 * "HighScore"/"bang" whose name equals count.
 */
using UnityEngine;

public class click_nextback : MonoBehaviour {
    /// <summary>
    /// Last page number; count never stays above it after a click.
    /// </summary>
    public int count_max;
    public GameObject next;
    public GameObject back;
    public static int count;   
	// Use this for initialization
	void Start () {
        // Every instance resets count to 1 in Start, and back starts half-faded with its collider
        // off because page 1 has nothing before it.
        count = 1;
        if (name == "back" && count == 1)
        {
            iTween.FadeTo(gameObject, 0.5f, 0f);
            GetComponent<Collider2D>().enabled = false;
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnMouseDown()
    {
        if (name == "next")
        {
            count++;
        }
        if (name == "back")
        {
            count--;
        }
        // Clamps to 1 through count_max; at either end the pressed button is faded and disabled
        // and the other one is given back.
        if (count <= 1)
        {
            count = 1;
            iTween.FadeTo(next.gameObject, 1f, 0f);
            next.GetComponent<Collider2D>().enabled = true;
            if (name == "back")
            {
                iTween.FadeTo(gameObject, 0.5f, 0f);
                GetComponent<Collider2D>().enabled = false;
            }
        }
        else if (count > 1 && count < count_max)
        {
            iTween.FadeTo(next.gameObject, 1f, 0f);
            iTween.FadeTo(back.gameObject, 1f, 0f);
            next.GetComponent<Collider2D>().enabled = true;
            back.GetComponent<Collider2D>().enabled = true;
        }
        else if (count >= count_max)
        {
            count = count_max;
            iTween.FadeTo(back.gameObject, 1f, 0f);
            back.GetComponent<Collider2D>().enabled = true;
            if (name == "next")
            {
                iTween.FadeTo(gameObject, 0.5f, 0f);
                GetComponent<Collider2D>().enabled = false;
            }

        }
        // GameObject.Find only sees active objects, so "HighScore" must be active; with count 3,
        // child "3" is shown and every other child hidden.
        Transform tf = GameObject.Find("HighScore").transform.FindChild("bang").transform;
        foreach (Transform child in tf)
        {
            if (child.name == count.ToString())
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }
}
