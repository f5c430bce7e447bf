using UnityEngine;

/// <summary>
/// Empty MonoBehaviour whose Start does nothing.
/// </summary>
public class UITest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
