/*
 * On each left click, pushes every rigidbody cached at Start away from the clicked point with an
 * explosion force.
 */
using UnityEngine;

public class ExplotionAtMouseclick : MonoBehaviour {

    Rigidbody[] rigidbodies;
    public float force;
    public float radius;

	// Use this for initialization
	void Start () {
        // Bodies created after Start are not in this list and are not pushed.
        rigidbodies = FindObjectsOfType(typeof(Rigidbody)) as Rigidbody[];
	}
	
	// Update is called once per frame
	void Update () {
        if( Input.GetMouseButtonDown(0)){
            Vector3 mousePos = Input.mousePosition;
            mousePos.z = 1.0f;
            Vector3 checkPoint = Camera.main.ScreenToWorldPoint(mousePos);

            foreach (Rigidbody r in rigidbodies)
            {
                r.AddExplosionForce(force, checkPoint, radius);
            }
        }
		
	}
}
