using UnityEngine;

/// <summary>
/// Sits on the "mangcuc" object of a level scene: lays the level out from the layout file named
/// after the scene, sees the board cleared, and shows the how-to-play hints.
/// </summary>
public class mang_ovuong : MonoBehaviour {
	public static int sohang;
	public static int socot;
	/// <summary>
	/// The tiles by row and column, both 1-based.
	/// </summary>
	public static GameObject[,] list_ocuc;
	public static int Button_Style;
	/// <summary>
	/// The start and then the finish of each cut that clears layout 1 of level5x5.
	/// </summary>
	public static string[] huongdan = {"a_1_1", "a_1_5", "a_2_1", "a_3_1", "a_3_2", "a_4_3", "a_5_1", "a_5_5"};
	public static int buoc;
	public Sprite[] vet_cuc;
	/// <summary>
	/// The button sprite of each layout digit; entry 0, the empty cell, is none.
	/// </summary>
	public Sprite[] cuc;
	public Sprite bong;
	public GameObject tay;
	public GameObject hoanthanh;

	// Use this for initialization
	void Start () {
		// One level a line, its rows separated by spaces, one digit a cell.
		string[] cac_man = Resources.Load<TextAsset>(Application.loadedLevelName).text.Split(new char[] {'\r', '\n'}, System.StringSplitOptions.RemoveEmptyEntries);
		string[] hang = cac_man[(click_level.level - 1) % cac_man.Length].Split(' ');
		sohang = hang.Length;
		socot = hang[0].Length;
		list_ocuc = new GameObject[sohang + 1, socot + 1];
		for (int k = 1; k <= sohang; k++) {
			for (int i = 1; i <= socot; i++) {
				string ten = "a_" + k + "_" + i;
				int so = hang[k - 1][i - 1] - '0';
				list_ocuc[k, i] = transform.FindChild(ten).gameObject;
				list_ocuc[k, i].GetComponent<SpriteRenderer>().sprite = cuc[so];
				transform.parent.FindChild("nen_bong").FindChild(ten).GetComponent<SpriteRenderer>().sprite = so == 0 ? null : bong;
			}
		}
		Times.timess = 0;
		Times.kt_time = false;
		if (Application.loadedLevelName == "level5x5" && click_icon.kt_help && click_level.level == 1) {
			buoc = 0;
			help(huongdan[0]);
		}
	}

	/// <summary>
	/// Puts the hand on the named tile and moves on to the next step.
	/// </summary>
	public void help (string ten) {
		Instantiate(tay, transform.FindChild(ten).position, Quaternion.identity);
		buoc++;
	}

	/// <summary>
	/// Called after each cut: when no tile has a button left, the clock stops and the
	/// level-complete panel shows.
	/// </summary>
	public void kiemtra_quaban () {
		for (int k = 1; k <= sohang; k++) {
			for (int i = 1; i <= socot; i++) {
				if (list_ocuc[k, i].GetComponent<SpriteRenderer>().sprite != null) {
					return;
				}
			}
		}
		Times.kt_time = true;
		hoanthanh.SetActive(true);
	}
}
