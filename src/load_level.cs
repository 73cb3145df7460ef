using UnityEngine;

public class load_level : MonoBehaviour {
	/// <summary>
	/// Set when a board size is picked or the level pages turn.
	/// </summary>
	public static bool kt;
}
