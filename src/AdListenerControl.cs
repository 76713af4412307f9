/*
 * Logs each string that reaches ReceiveMessage to the Unity console.
 */
using UnityEngine;

public class AdListenerControl : MonoBehaviour {
       
    void ReceiveMessage (string msg) {
        Debug.Log( msg );
    }
}
