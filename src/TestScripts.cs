using UnityEngine;

/// <summary>
/// Empty placeholder; the Fire1 check has no effect.
/// </summary>
public class TestScripts : MonoBehaviour {
	// Use this for initialization
    void Start() {
    
    }
	
    // Update is called once per frame
    void Update() {
        if (Input.GetButtonDown("Fire1")) {
                   
        }

    }
}
