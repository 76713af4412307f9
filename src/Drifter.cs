/*
 * Gives the rigidbody a random starting velocity in x and y and a random spin about z, each
 * centred on zero.
 */
using UnityEngine;

public class Drifter : MonoBehaviour {

    public float initVelocityRange = 10.0f;
    public float initAngularVelocityRange = 5.0f;

	// Use this for initialization
	void Start () {
        // Each range is split evenly around zero: an initVelocityRange of 10 gives components
        // between -5 and 5.
        rigidbody.velocity = new Vector3( Random.Range( -initVelocityRange*0.5f, initVelocityRange*0.5f), Random.Range( -initVelocityRange*0.5f, initVelocityRange*0.5f), 0);
        rigidbody.angularVelocity = new Vector3(0, 0, Random.Range(-initAngularVelocityRange * 0.5f, initAngularVelocityRange * 0.5f));
	}
	
	// Update is called once per frame
	void Update () {
       
	}
}
