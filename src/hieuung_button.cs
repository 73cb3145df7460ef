using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hieuung_button : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
    /// <summary>
    /// Never started, so it adds no delay.
    /// </summary>
    IEnumerator hieuung()
    {
        yield return new WaitForSeconds(0.2f);
    }
    void OnMouseDown()
    {
        // Gives only the press animation; any action on this button comes from other scripts.
        iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f, 0f), 0.1f);
    }
    // Update is called once per frame
    void Update () {
		
	}
}
