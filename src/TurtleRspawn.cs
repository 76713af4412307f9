/*
 * Counts down a respawn timer each frame and, when it reaches zero, runs one pattern method chosen
 * by the stage number read from GameMa at Start. Each pattern instantiates random turtle prefabs
 * at the left point (this object's position) or the right point, stacked upward in fixed steps.
 * After each wave the timer is reset to 7 or 14 seconds and the shared depth offset ganke moves.
 * TimeGUI.Over sets the static m_isGameOver, which makes every spawner's Update return early.
 */
using UnityEngine;

/// <summary>
/// Spawns turtles on a timer, choosing a pattern by current stage; the static m_isGameOver stops
/// all spawners.
/// </summary>
public class TurtleRspawn : MonoBehaviour {
    /// <summary>
    /// Every spawn picks uniformly among all entries, so the array must hold at least one prefab or
    /// the index is out of range.
    /// </summary>
    public GameObject[] m_TurtleGameObject;
    /// <summary>
    /// Only its x and y are used; right-side turtles take this spawner's z so both sides share the
    /// same depth layering.
    /// </summary>
    public Transform respawnPositionRight;
    public float m_respawnTime;
    GameMa gm;
    int m_scene;
    /// <summary>
    /// The offset added to every spawn position. Only z ever changes, and Start overwrites any
    /// inspector value with zero.
    /// </summary>
    public Vector3 ganke;

    /// <summary>
    /// Static, so one flag is shared by every spawner and set from TimeGUI.Over.
    /// </summary>
    public static bool m_isGameOver;
    Transform myTransform;

	void Start () {
        myTransform = transform;
        ganke = Vector3.zero;
        // First spawn after 8 s; later waits are 7 s or 14 s.
        m_respawnTime = 8;
        // A static keeps its value across scene loads, so this clears a game-over left from the
        // previous round.
        m_isGameOver = false; 

        gm = (GameMa)FindObjectOfType(typeof(GameMa));
        // Read once; a later change to CurrentScene does not change the pattern this spawner uses.
        m_scene = gm.CurrentScene;
    }

	void Update () {
        if (m_isGameOver)
        {
            return;
        }

        m_respawnTime -= Time.deltaTime;
        if (m_respawnTime < 0)
        {
            m_respawnTime = 0;
        }

        // Clamping to 0 above makes this equality test reliable.
        if (m_respawnTime == 0)
        {
            // Stages below 16 spawn nothing; 66-99 reuse the 36-60 pattern set.
            if (m_scene >= 16 && m_scene <= 25)
            {
                Level1625();
            }
            else if (m_scene >= 26 && m_scene <= 30)
            {              
                Level2630();
            }
            else if (m_scene >= 31 && m_scene <= 35)
            {
                Level3135();
            }
            else if (m_scene >= 36 && m_scene <= 60)
            {
                Level3660();
            }
            else if (m_scene >= 61 && m_scene <= 65)
            {
                Level6165();
            }
            else if (m_scene >= 66 && m_scene <= 75)
            {
                // Because 66-99 use Level3660, four-high towers from Level6165 appear only on
                // stages 61-65.
                Level3660();
            }
            else if (m_scene >= 76 && m_scene <= 99)
            {
                Level3660();
            }

            // From stage 90 the wait doubles, offsetting the larger box counts.
            if (m_scene < 90f)
            {
                // For stage 45, waves fire at about 8, 15, 22 seconds; for stage 95, at about 8,
                // 22, 36. Each fires on the first frame after the timer runs out, so small frame
                // overshoots add up.
                m_respawnTime = 7;
            }
            else if (m_scene >= 90f && m_scene <= 99f)
            {
                m_respawnTime = 14;
            }

            // Each wave steps half a unit closer in z so new turtles draw above older ones; it
            // wraps once world z reaches -22.
            ganke.z -= 0.5f; 
            // Example: with the spawner at z = -10, waves spawn at ganke z 0, -0.5, down to -11.5.
            // After the 24th wave ganke reaches -12, the world sum hits -22, and the next wave
            // starts back at 0.
            if (ganke.z + myTransform.position.z <= -22f)
            {
                ganke.z = 0;
            }

        }      
	}

    void One()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        // The position is set after Instantiate, so the prefab's own saved position is ignored.
        m_sprite.transform.position = myTransform.position + ganke;
    }

    void RightOne()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        m_sprite.transform.position = new Vector3(respawnPositionRight.position.x, respawnPositionRight.position.y, myTransform.position.z) + ganke;
    }

    /// <summary>
    /// Stacked spawns rise 7, 15 and 22 units with a tiny z step so higher ones draw in front.
    /// </summary>
    void Two()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        m_sprite.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 7, myTransform.position.z + 0.001f) + ganke;
    }

    void RightTwo()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        m_sprite.transform.position = new Vector3(respawnPositionRight.position.x, respawnPositionRight.position.y + 7, myTransform.position.z + 0.001f) + ganke;
    }

    void Level1625() {
        // A single turtle per wave; the prefab is chosen before the side.
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        // Values 51-99 pick the left point, so left is chosen 49% of the time.
        if (Random.Range(0, 100) > 50)
        {
            m_sprite.transform.position = myTransform.position + ganke;
        }
        else
        {
            m_sprite.transform.position = new Vector3(respawnPositionRight.position.x, respawnPositionRight.position.y, myTransform.position.z) + ganke;
        }
    }

    void Three()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        m_sprite.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 15, myTransform.position.z + 0.002f) + ganke;
    }

    void RightThree()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        m_sprite.transform.position = new Vector3(respawnPositionRight.position.x, respawnPositionRight.position.y + 15, myTransform.position.z + 0.002f) + ganke;
    }

    void Four()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        m_sprite.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 22, myTransform.position.z + 0.003f) + ganke;
    }
    void RightFour()
    {
        GameObject m_sprite = (Instantiate(m_TurtleGameObject[Random.Range(0, m_TurtleGameObject.Length)])) as GameObject;
        m_sprite.transform.position = new Vector3(respawnPositionRight.position.x, respawnPositionRight.position.y + 22, myTransform.position.z + 0.003f) + ganke;
    }
   
    void Level2630() {
        // The upper bound is exclusive, so v is 0-3, each 25%: half of waves are one turtle, half
        // are two-high stacks, and each side gets half.
        int v = Random.Range(0,4);
        switch (v) { 
            case 0:
                One();
                break;
            case 1:
                RightOne();
                break;
            case 2:
                One();
                Two();
                break;
            case 3:
                RightOne();
                RightTwo();
                break;
        }
 
    }

    void Level3135() {
        // Every wave here is a two-high stack, left or right with equal chance.
        int v = Random.Range(0, 2);
        switch (v)
        {
            case 0:
                One();
                Two();
                break;
            case 1:
                RightOne();
                RightTwo();
                break;
        }
       
    }

    /// <summary>
    /// Six equally likely patterns: single, double or triple stack on either side.
    /// </summary>
    void Level3660() {
        int v = Random.Range(0, 6);
        switch (v)
        {
            case 0:
                One();
                break;
            case 1:
                RightOne();
                break;
            case 2:
                One();
                Two();
                break;
            case 3:
                RightOne();
                RightTwo();
                break;
            case 4:
                One();
                Two();
                Three();
                break;
            case 5:
                RightOne();
                RightTwo();
                RightThree();
                break;
        }
    }

    /// <summary>
    /// Adds four-high stacks, so 1 in 4 waves here is a four-turtle tower.
    /// </summary>
    void Level6165() {

        // Values 0-7 each have a 1 in 8 chance, so each side gets half of all waves.
        int v = Random.Range(0, 8);
        switch (v)
        {
            case 0:
                One();
                break;
            case 1:
                RightOne();
                break;
            case 2:
                One();
                Two();
                break;
            case 3:
                RightOne();
                RightTwo();
                break;
            case 4:
                One();
                Two();
                Three();
                break;
            case 5:
                RightOne();
                RightTwo();
                RightThree();
                break;
            case 6:
                One();
                Two();
                Three();
                Four();
                break;
            case 7:
                RightOne();
                RightTwo();
                RightThree();
                RightFour();
                break;
        }
    }

   
}
