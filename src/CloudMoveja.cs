/*
 * Moves the object left at m_moveSpeed units per second and, once x drops below -30, moves it back
 * to x 45 so it keeps looping.
 */
using System;
using UnityEngine;

[Serializable]
public class CloudMoveja : MonoBehaviour
{
    public float m_moveSpeed;

    public CloudMoveja()
    {
        m_moveSpeed = 10f;
    }

    public void Update ()
    {
        transform.Translate(Vector3.left * Time.deltaTime * m_moveSpeed);
        if(transform.position.x < -30)
        {
            Vector3 temp = transform.position;
            temp.x= 45;
            transform.position = temp;
        }
    }
}
