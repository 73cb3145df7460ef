/*
 * Each instance takes the next static obj_count number, names itself and its cat_cuc entries "cat"
 * plus that number, adds 100 to the static score and moves to click_cuc.cuc_start. A trigger from
 * a same-named object plays "keocat", then after a delay drops that object with gravity and
 * "cuc_roi" and moves to the next entry; after the last it returns home and is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class collider_keo : MonoBehaviour {
    public List<GameObject> cat_cuc = new List<GameObject>();
    public Vector3 toado_old;
    public int dem;
    public GameObject abc;
    public static int obj_count;
    public string obj_name;
    public static int score;

    // Use this for initialization
    void Start () {
        obj_count++;
        obj_name = "cat" + obj_count;
        foreach (GameObject a in cat_cuc)
        {
            a.name = obj_name;
        }
        toado_old = transform.position;
        iTween.MoveTo(gameObject, click_cuc.cuc_start.transform.position, 1f);
        // Static fields survive scene loads, so the total keeps growing: three instances from 0
        // give 300, copied to Load_Score.diem.
        score += 100;
        Load_Score.diem = score;
        GameObject mangcuc = GameObject.Find("miengvai").transform.FindChild("mangcuc").gameObject;
        mangcuc.GetComponent<mang_ovuong>().kiemtra_quaban();
    }

    // Update is called once per frame
    void Update () {	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only objects renamed in Start match, and their collider is disabled at once, so each one
        // triggers this only once.
        if (other.name == obj_name)
        {
            GetComponent<AudioSource>().Play();
            abc = other.gameObject;
            other.gameObject.GetComponent<Collider2D>().enabled = false;
            GetComponent<Animator>().Play("keocat");            
            if (other.GetComponent<SpriteRenderer>().sprite != null)
            {
                StartCoroutine(chamtre(0.5f));
            }
            else {
                StartCoroutine(chamtre(0f));
            }
        }
    }
    IEnumerator chamtre(float t)
    {
        yield return new WaitForSeconds(t);
        GetComponent<Animator>().Play("dungyen");     
        abc.GetComponent<Rigidbody2D>().gravityScale = 1;
        abc.gameObject.GetComponent<Animator>().Play("cuc_roi");
        abc.GetComponent<load_cuc>().kt = true;
        // With three entries dem goes 0, 1, 2; at 2 it returns home and xoa runs 1 s later.
        if (dem == cat_cuc.Count - 1)
        {
            iTween.MoveTo(gameObject, toado_old, 1f);
            Invoke("xoa", 1f);
            dem = 0;
        }
        else
        {
            dem += 1;
            iTween.MoveTo(gameObject, cat_cuc[dem].transform.position, 0.5f);            
        }
    }
    void xoa()
    {
        Destroy(gameObject);
    }
}
