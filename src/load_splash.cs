using UnityEngine;

public class load_splash : MonoBehaviour {
	/// <summary>
	/// Set by click_icon after every action.
	/// </summary>
	public static bool kt_load_splash;
}
