using UnityEngine;

public class load_cuc : MonoBehaviour {
	/// <summary>
	/// Set by collider_keo when this cut piece falls.
	/// </summary>
	public bool kt;
}
