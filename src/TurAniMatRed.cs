/*
 * Moves a billboarded character from its spawn side to x 0, holds it there with a still texture
 * for two seconds, then sends it on at a faster speed while cycling animation frames. Start fixes
 * the spawn side and mirrors the sprite when it starts left of 0, and Update reads that side every
 * frame. The object is destroyed once it is 40 units past the centre, after sending ComboZero to
 * its own components, or as soon as no camera renders it.
 */
using System;
using UnityEngine;

[Serializable]
public class TurAniMatRed : MonoBehaviour
{
    public float m_TurmoveSpeed;
    public GameObject billboard;

    public bool isRunning;

    public bool isLeftRight;
	
	public float waitSec;
	
	private int tex_index;
	
	private float runStartTime;

    private Transform myTransform;

    private float m_PosX;

    public Texture[] texture;

    public Texture stillTex;
	
	/// <summary>
	/// Replaces stillTex and copies upload into the existing texture array slot by slot. texture
	/// must already hold at least upload.Length entries, and any extra slots keep their old
	/// textures.
	/// </summary>
	public void  TextureUploading ( Texture[] upload ,   Texture stilUp  ){
        stillTex = stilUp;
        

        for (int i = 0; i < upload.Length; i++)
            texture[i] = upload[i];
		
	}

    private float stopTime;

    public TurAniMatRed()
	{
        m_TurmoveSpeed = 1f;
        stopTime = 2f;
	}


    public void Start()
    {
        tex_index = 0;

        isRunning = true;

        myTransform = transform;

        isLeftRight = false;

        m_PosX = myTransform.position.x;

        // Negating scale x mirrors the sprite for characters spawned left of 0; a spawn at exactly
        // 0 is left unmirrored.
        if (m_PosX < 0)
        {
            Vector3 vec3_scale = myTransform.localScale;
            vec3_scale.x = myTransform.localScale.x * -1;
            myTransform.localScale = vec3_scale;
        }
    }
    public void  Update ()
    {
        if (m_PosX > 0)
        {
            transform.Translate(Vector3.left * Time.deltaTime * m_TurmoveSpeed);


            if (!isLeftRight)
            {
                if (transform.position.x <= 0)
                {
                    isRunning = false;
                    m_TurmoveSpeed = 0;
                    isLeftRight = true;


                    Vector3 set_x_position = transform.position;
                    set_x_position.x = 0;
                    transform.position = set_x_position;
                }
            }

            if (transform.position.x < -40)
            {
                transform.SendMessage("ComboZero");
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
        else if (m_PosX < 0)
        {
            transform.Translate(Vector3.right * Time.deltaTime * m_TurmoveSpeed);


            if (!isLeftRight)
            {
                if (transform.position.x >= 0)
                {
                    isRunning = false;
                    m_TurmoveSpeed = 0;
                    isLeftRight = true;

                    Vector3 set_x_position = transform.position;
                    set_x_position.x = 0;
                    transform.position = set_x_position;
                }
            }

            if (transform.position.x > 40)
            {
                transform.SendMessage("ComboZero");
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }


        // This block runs every frame while isRunning is false: it holds the speed at 0, counts
        // stopTime down, and then restarts movement at 3 units per second.
        if (!isRunning)
        {
            m_TurmoveSpeed = 0;

            stopTime -= Time.deltaTime;
            if (stopTime < 0)
            {
                m_TurmoveSpeed = 3f;
                isRunning = true;
            }
            _SetImageToStill();

        }

        if (m_TurmoveSpeed > 0 && isRunning == true)
            _UpdateToRun();
    }

    public void _UpdateToRun()
    {
        float myTime = Time.time;

        if (isRunning == false)
        {
            isRunning = true;
            tex_index = 0;
            runStartTime = myTime;
        }
        float tmpTime = myTime - runStartTime;
        int animIndex = (int)(tmpTime / waitSec);

        int id = animIndex % texture.Length;
        billboard.renderer.material.mainTexture = texture[id];

    }

    public void _SetImageToStill()
    {
        billboard.renderer.material.mainTexture = stillTex;
    }
	/// <summary>
	/// Unity calls this when no camera renders the object any more, so the object can be destroyed
	/// before it reaches ±40, and in that case ComboZero is not sent.
	/// </summary>
	public void  OnBecameInvisible (){
		Destroy(gameObject);
	}
	void  Main (){
	}
	
}
