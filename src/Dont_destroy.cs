using UnityEngine;

/// <summary>
/// Holds the four players' names that the lobby leaves here, and keeps its object across scene
/// loads.
/// </summary>
public class Dont_destroy : MonoBehaviour {
	public string name_p1;
	public string name_p2;
	public string name_p3;
	public string name_p4;

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}
}
