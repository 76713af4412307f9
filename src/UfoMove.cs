/*
 * Moves a saucer sideways with a small vertical bob, parks it at x 0 for two seconds, then lets it
 * continue until it nears x ±74. Start and ReStart both record the starting x, pick a bob
 * amplitude and choose one of three textures. Update branches on that starting side, runs the stop
 * timer and applies the bob. At the edge it clamps x to ±73, sends UfoComboZero1 to its own
 * components, and stays frozen through m_return until ReStart is called.
 */
using System;
using UnityEngine;

[Serializable]
public class UfoMove : MonoBehaviour
{
    public bool m_zoreMove;

    public float m_MoveSpeed;
    public float m_sinSpeed;
    public float m_sinupdown;


    /// <summary>
    /// Seconds to stay parked at x 0; it is counted down in Update and set back to 2 by ReStart.
    /// </summary>
    private float m_stopTime;

    private float m_startPositionx;

    public bool m_return = false;


    public UfoMove()
    {
        m_MoveSpeed = 1f;
        m_sinSpeed = 1f;
        m_sinupdown = 1f;

        m_stopTime = 2.0f;
    }

    private bool m_stop;

    public float m_Timeclu;

    public Texture[] texture;

    public void Start()
    {
        m_startPositionx = transform.position.x;
        m_sinupdown = UnityEngine.Random.Range(0.055f, 0.09f);


        // The integer overload of Range excludes its upper bound, so this gives 0 to 90. Values 0
        // to 30 pick texture[0], 31 to 60 pick texture[1], and 61 to 90 pick texture[2], so
        // texture needs at least three entries.
        int random = UnityEngine.Random.Range(0, 91);
        if (0 < random && random <= 30)
            renderer.material.mainTexture = texture[0];
        else if (30 < random && random <= 60)
            renderer.material.mainTexture = texture[1];
        else if (60 < random && random <= 90)
            renderer.material.mainTexture = texture[2];
        else
            renderer.material.mainTexture = texture[0];
    }



    public void ReStart()
    {
        m_return = false;
        m_zoreMove = false;
        m_stop = false;
        m_stopTime = 2.0f;
        m_startPositionx = transform.position.x;
        m_sinupdown = UnityEngine.Random.Range(0.055f, 0.09f);


        int random = UnityEngine.Random.Range(0, 91);
        if (0 < random && random <= 30)
            renderer.material.mainTexture = texture[0];
        else if (30 < random && random <= 60)
            renderer.material.mainTexture = texture[1];
        else if (60 < random && random <= 90)
            renderer.material.mainTexture = texture[2];
        else
            renderer.material.mainTexture = texture[0];
    }



    public void Update()
    {
        if (m_return)
            return;


        if (m_startPositionx > 0)
        {
            // Translate uses the object's local axes by default, so the world direction of these
            // moves depends on the object's rotation.
            if (!m_zoreMove)
                transform.Translate(Vector3.right * Time.deltaTime * m_MoveSpeed);

            if(transform.position.x <= 0 && m_stop == false)
            {
                Vector3 set_x_position = transform.position;
                set_x_position.x = 0;
                transform.position = set_x_position;

                m_zoreMove = true;
            }
        }
        else
        {
            if (!m_zoreMove)
                transform.Translate(Vector3.left * Time.deltaTime * m_MoveSpeed);

            if(transform.position.x >= 0 && m_stop == false)
            {
				Vector3 set_x_position = transform.position;
                set_x_position.x = 0;
                transform.position = set_x_position;

                m_zoreMove = true;
            }
        }

        if(m_zoreMove)
        {
            m_stopTime -= Time.deltaTime;
            // Clamping to 0 lets the exact equality check below succeed even when a frame
            // overshoots. After that, m_stop keeps the snap from catching the saucer again, so it
            // can move off 0.
            if (m_stopTime <= 0)
                m_stopTime = 0;

            if(m_stopTime == 0)
            {
                m_zoreMove = false;
                m_stop = true;
            }
        }


        // Adds a sine offset scaled by the frame's time to the current y, so at any frame rate the
        // saucer swings about a fixed height by m_sinupdown / m_sinSpeed.
        float temp_yposition = transform.position.y + Mathf.Sin(Time.time * m_sinSpeed) * m_sinupdown * Time.deltaTime;
        Vector3 set_y_position = transform.position;
        set_y_position.y = temp_yposition;
        transform.position = set_y_position;



        // Clamping to ±73, one unit inside the limit, leaves the saucer where a later ReStart
        // reads it as its new starting x.
        if (transform.position.x > 74)
        {
            transform.SendMessage("UfoComboZero1");
            Vector3 set_x_position = transform.position;
            set_x_position.x = 73;
            transform.position = set_x_position;

            m_return = true;
        }
        else if (transform.position.x < -74)
        {
            transform.SendMessage("UfoComboZero1");
            Vector3 set_x_position = transform.position;
            set_x_position.x = -73;
            transform.position = set_x_position;

            m_return = true;
		}
	}
	
	void  Main (){
	}
}
