/*
 * Handles clicks on menu and in-game icons. OnMouseDown plays the AudioSource on "nhacnut" and
 * starts chemtre, which scale-animates the icon with iTween, waits, then branches on the icon's
 * own GameObject name to show or hide panels, switch child colliders on or off, or load a scene.
 * Children named "next", "return" or "previous" are locked by shrinking their BoxCollider2D to
 * zero and unlocked by setting it to 2.12 by 0.75; every other child has its Collider2D disabled
 * or enabled instead. The branches share static state with other scripts: kt_help here,
 * select_capdo.level and level_name, and click_level.level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class click_icon : MonoBehaviour {
    /// <summary>
    /// Panel that most branches activate after hiding or locking the current one.
    /// </summary>
    public GameObject on;
    /// <summary>
    /// Parent whose children On_Collider unlocks; when null, On_Collider does nothing.
    /// </summary>
    public GameObject on_collider;
    public bool kt_click_select;
    public GameObject thanhdk;
    public GameObject seclect;
    public GameObject select_level;
    public GameObject option;
    /// <summary>
    /// Set true only by the "help" branch and false by click_level on a level press; together with
    /// click_level.level 1 in scene "level5x5" it marks the help run that "next_level" sends back
    /// to "intro".
    /// </summary>
    public static bool kt_help;
    private static Dictionary<string,int> bh;
    /// <summary>
    /// Unlocks the children of on_collider. Each child must carry a Collider2D, and the three
    /// navigation names a BoxCollider2D, or GetComponent returns null and the call throws.
    /// </summary>
    void On_Collider()
    {
        if (on_collider != null)
        {
            foreach (Transform child in on_collider.transform)
            {
                if(child.name=="next" || child.name=="return"||child.name=="previous")
                    child.GetComponent<BoxCollider2D>().size = new Vector2(2.12f, 0.75f);
                else
                child.GetComponent<Collider2D>().enabled=true;
            }    
        }    
    
    }
    /// <summary>
    /// Locks every child of this icon's parent, the icon itself included, with the same name rule
    /// and component requirement as On_Collider.
    /// </summary>
    void off_Collider(){
        foreach (Transform child in transform.parent.transform)
            {
                if(child.name=="next" || child.name=="return"||child.name=="previous")
                    child.GetComponent<BoxCollider2D>().size = new Vector2(0f, 0f);
                else
                child.GetComponent<Collider2D>().enabled=false;
            }
    }
    IEnumerator chemtre()//làm độ trễ, fix lỗi
    {
        iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f);  
        // Taken before the wait, so it holds the "level"-tagged objects that were active at click
        // time, before any branch hides their panel; "close" and "option_select_level" use it.
        GameObject[] level = GameObject.FindGameObjectsWithTag("level");      
        // The 0.25 s wait outlasts the 0.2 s scale animation, so the animation ends before the
        // panel changes.
        yield return new WaitForSeconds(0.25f);
         
        // A name that matches no case gets only the animation and the flag set after the switch.
        switch (name)
        {
            case "credit_title":
                off_Collider();       
                on.gameObject.SetActive(true);   
                break;
            // Hides the parent panel and reopens on with every child's collider enabled, undoing
            // an earlier off_Collider on that panel.
            case "return":
                transform.parent.gameObject.SetActive(false);
                on.gameObject.SetActive(true);
                foreach (Transform child in on.transform)
                {
                    child.gameObject.GetComponent<Collider2D>().enabled = true;
                }
                break; 
            case "return_selcect_level":
                // Closes the panel three levels up the hierarchy, not the direct parent.
                transform.parent.parent.parent.gameObject.SetActive(false);
                on.gameObject.SetActive(true);
                break;
            case "help":
                // Forces level 1 of the "5x5" set and raises kt_help before loading "level5x5";
                // "nhacnen" is marked DontDestroyOnLoad so it carries into that scene.
                select_capdo.level = "1";
                select_capdo.level_name = "5x5";
                kt_help = true;
                GameObject nhacnen1 = GameObject.Find("nhacnen");
                DontDestroyOnLoad(nhacnen1);
                Application.LoadLevel("level5x5");
                click_level.level = 1;
                break;
            case "highscore":
                off_Collider();
                on.gameObject.SetActive(true);               
                break;
            case "high_score":
                // Outside "intro" it locks thanhdk's children when that bar is active, then the
                // siblings; in "intro" it hides the parent and, if seclect is active, locks its
                // children and those of every "capdo"-tagged object. "close" reverses both paths.
                if (Application.loadedLevelName != "intro")
                {
                    if (thanhdk.gameObject.activeSelf)
                    {
                        foreach (Transform child in thanhdk.transform)
                        {
                            child.gameObject.GetComponent<Collider2D>().enabled = false;
                        }
                    }
                    off_Collider();
                }
                else
                {
                    transform.parent.gameObject.SetActive(false);
                    if (seclect.gameObject.activeSelf)
                    {
                        foreach (Transform child in seclect.transform)
                        {
                            if(child.name=="next" || child.name=="return"||child.name=="previous")
                                child.GetComponent<BoxCollider2D>().size = new Vector2(0f, 0f);
                            else
                            child.gameObject.GetComponent<Collider2D>().enabled = false;
                        }
                        GameObject[] capdo = GameObject.FindGameObjectsWithTag("capdo");
                        foreach (GameObject cd in capdo)
                        {
                            foreach (Transform child1 in cd.transform)
                            {
                                child1.gameObject.GetComponent<Collider2D>().enabled = false;
                            }
                        }
                    }
                }
                on.gameObject.SetActive(true);               
                break;
            case "SelectLevel":
                transform.parent.gameObject.SetActive(false);
                on.gameObject.SetActive(true);
                break;
            case "next_level":
                // The help run destroys "nhacnen" and returns to "intro"; at level 200 or above on
                // is shown with its children unlocked; otherwise the level is raised and the
                // current scene reloaded, e.g. level 7 becomes 8.
                if (Application.loadedLevelName == "level5x5" && kt_help == true && click_level.level==1)
                {
                    Destroy(GameObject.Find("nhacnen"));
                    Application.LoadLevel("intro");
                }else if (click_level.level >= 200)
                {
                    transform.parent.gameObject.SetActive(false);
                    on.gameObject.SetActive(true);
                    foreach (Transform child in on.transform)
                    {
                        child.gameObject.GetComponent<Collider2D>().enabled = true;
                    }
                }                
                else
                {
                    click_level.level++;
                    Application.LoadLevel(Application.loadedLevelName);                    
                } 
                break;
            case "option_level":
                off_Collider();
          
                on.gameObject.SetActive(true);
                break;
            case "selectlevel":
                on.gameObject.SetActive(true);
                transform.parent.gameObject.SetActive(false);
                thanhdk.gameObject.SetActive(false);
                break;
            case "replay":
                Application.LoadLevel(Application.loadedLevelName);
                break;
            case "play":
                // The icon's own collider is switched off before its panel is hidden, and
                // "nhacnen" is kept across later scene loads.
                gameObject.GetComponent<Collider2D>().enabled = false;
                transform.parent.gameObject.SetActive(false);
                on.gameObject.SetActive(true);
                GameObject nhacnen = GameObject.Find("nhacnen");
                DontDestroyOnLoad(nhacnen);
                break;
            case "option":
                off_Collider();
                on.gameObject.SetActive(true);
                // Besides the siblings, the children of every active "capdo"-tagged object are
                // locked.
                GameObject[] capdo1 = GameObject.FindGameObjectsWithTag("capdo");
                foreach (GameObject cd in capdo1)
                {
                    foreach (Transform child1 in cd.transform)
                    {
                        child1.gameObject.GetComponent<Collider2D>().enabled = false;
                    }
                }                       
                break;
            case "close":
                // Restores what the locking branches switched off: on is shown and option's
                // children are enabled before the scene-dependent groups.
                if (on != null)
                {
                    on.gameObject.SetActive(true);
                }
                if (option != null)
                {
                    foreach (Transform child in option.transform)
                    {
                        child.gameObject.GetComponent<Collider2D>().enabled = true;
                    }
                }
                // Only outside "intro" and inside the "HighScore" panel: seclect's children and
                // the "capdo" children are enabled when seclect is active, and select_level's
                // children when select_level is active.
                if (Application.loadedLevelName != "intro" && transform.parent.name == "HighScore")//xử lí lỗi vào level thì ko cho vô level
                {
                    if (seclect.gameObject.activeSelf)
                    {
                        foreach (Transform child in seclect.transform) 
                        {
                            child.gameObject.GetComponent<Collider2D>().enabled = true;
                        }
                        GameObject[] capdo = GameObject.FindGameObjectsWithTag("capdo");
                        foreach (GameObject cd in capdo)
                        {
                            foreach (Transform child1 in cd.transform)
                            {
                                child1.gameObject.GetComponent<Collider2D>().enabled = true;
                            }
                        }  
                    }
                    if (select_level.activeSelf)
                    {
                        foreach (Transform child in select_level.transform)
                        {
                            child.gameObject.GetComponent<Collider2D>().enabled = true;
                        }
                    }                             
                }
                // In "intro" seclect's children are unlocked the same way, the navigation names
                // getting back their 2.12 by 0.75 box.
                if (Application.loadedLevelName == "intro" && seclect.gameObject.activeSelf)
                {
                    foreach (Transform child in seclect.transform)
                     {                     
                        if(child.name=="next" || child.name=="return"||child.name=="previous")
                          child.GetComponent<BoxCollider2D>().size = new Vector2(2.12f, 0.75f);
                        else
                        child.GetComponent<Collider2D>().enabled=true;               
                     }
                    GameObject[] capdo = GameObject.FindGameObjectsWithTag("capdo");
                    foreach (GameObject cd in capdo)
                    {
                        foreach (Transform child1 in cd.transform)
                        {
                            child1.gameObject.GetComponent<Collider2D>().enabled = true;
                        }
                    }
                }
                //intro luc dau
                if (thanhdk != null&&thanhdk.gameObject.activeSelf)
                {
                    foreach (Transform child in thanhdk.transform)
                    {
                        child.gameObject.GetComponent<Collider2D>().enabled = true;
                    }
                }                                  
                // Runs in every scene, enabling the children of each active "capdo"-tagged object.
                GameObject[] capdo2 = GameObject.FindGameObjectsWithTag("capdo");
                foreach (GameObject cd in capdo2)
                {
                    foreach (Transform child in cd.transform)
                    {
                        child.gameObject.GetComponent<Collider2D>().enabled = true;
                    }
                }
                // Unlocks the "level"-tagged objects gathered before the wait, with the same name
                // rule.
                foreach (GameObject child in level)
                {
                    if (child.name == "next" || child.name == "return" || child.name == "previous")
                        child.GetComponent<BoxCollider2D>().size = new Vector2(2.12f, 0.75f);
                    else
                        child.GetComponent<Collider2D>().enabled = true;
                }
                // The parent panel is hidden before On_Collider unlocks the children of
                // on_collider.
                transform.parent.gameObject.SetActive(false);
                On_Collider();
                break;            
            case "select":
                // Destroys "nhacnen", unlocks on_collider's children and loads "intro".
                GameObject nhacnen2 = GameObject.Find("nhacnen");
                Destroy(nhacnen2);
                transform.parent.gameObject.SetActive(false);
                On_Collider();
                Application.LoadLevel("intro");
                break;
            case "select_level":
                // Hides children "1" and "2" under the parent's "Canvas"; if either is missing,
                // FindChild returns null and the call throws.
                transform.parent.transform.FindChild("Canvas").transform.FindChild("1").gameObject.SetActive(false);
                transform.parent.transform.FindChild("Canvas").transform.FindChild("2").gameObject.SetActive(false);
                transform.parent.gameObject.SetActive(false);
                on.gameObject.SetActive(true);
                On_Collider();
                break;
            // Shows on, then locks the siblings and every "level"-tagged object captured at click
            // time; "close" undoes this.
            case "option_select_level":                
                on.gameObject.SetActive(true);
                off_Collider();
                foreach (GameObject child in level)
                {
                    if (child.name == "next" || child.name == "return" || child.name == "previous")
                        child.GetComponent<BoxCollider2D>().size = new Vector2(0f, 0f);
                    else
                        child.GetComponent<Collider2D>().enabled = false;
                }
                break;
        }
        // Set after every case, including names that match none.
        load_splash.kt_load_splash = true;
    }
    void OnMouseDown()
    {
        // StartCoroutine runs chemtre up to its first yield at once, so the animation and tag
        // lookup come before the sound; "nhacnut" must exist or Find returns null and Play throws.
        StartCoroutine(chemtre());
        GameObject nhac = GameObject.Find("nhacnut");
        nhac.gameObject.GetComponent<AudioSource>().Play();
    }
}
