using UnityEngine;
using UnityEngine.UI;

public class Load_Score : MonoBehaviour {
	/// <summary>
	/// Set by collider_keo after each cut.
	/// </summary>
	public static int diem;

	// Update is called once per frame
	void Update () {
		gameObject.GetComponent<Text>().text=diem.ToString();
	}
}
