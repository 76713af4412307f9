using UnityEngine;

/// <summary>
/// Marks a prop as in play; Rolling pushes and spins the body only while activeProp is set.
/// </summary>
public class Prop : MonoBehaviour {
    public bool activeProp;
}
