using UnityEngine;

/// <summary>
/// Empty marker component with no behaviour.
/// </summary>
public class TargetFly : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
