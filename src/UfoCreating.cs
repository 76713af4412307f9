/*
 * Spawns UFO clones on a countdown whose interval depends on the scene number read from the GameMa
 * object at Start. Update lowers the static timer each frame, clamps it at zero, then calls Ufo
 * and reloads the interval. Ufo picks a side at random and, in later scenes, a group of up to
 * three UFOs. Setting m_isGameOverUfo stops all spawning.
 */
using UnityEngine;

public class UfoCreating : MonoBehaviour {
    public GameObject m_UfoGameObject;
    /// <summary>
    /// Static and set only for scenes 50 to 99, so other scenes keep the value it last held.
    /// </summary>
    public static float m_ufoSettingTime;

    GameMa gm;
    int currentScene;
    public static int m_currentScene;

    public static float m_ufoCreatingTime = 0f;

    public static bool m_isGameOverUfo;

    void Start() {
        gm = (GameMa)FindObjectOfType(typeof(GameMa));

        m_isGameOverUfo = false;

        currentScene = gm.CurrentScene;
        m_currentScene = currentScene;

        // The timer is static, so each scene sets it again: the first spawn waits 8.5 seconds,
        // then the interval of the scene's band.
        m_ufoCreatingTime = 8.5f;
        if (currentScene >= 50 && currentScene < 60) {
            m_ufoSettingTime = 6f;
        } else if (currentScene >= 60 && currentScene < 70) {
            m_ufoSettingTime = 5.5f;
        } else if (currentScene >= 70 && currentScene < 80) {
            m_ufoSettingTime = 5f;
        } else if (currentScene >= 80 && currentScene < 90) {
            m_ufoSettingTime = 4f;
        } else if (currentScene >= 90 && currentScene <= 99) {
            m_ufoSettingTime = 8f;
        }
    }

    void Update() {
        if (m_isGameOverUfo) {
            return;
        }

        m_ufoCreatingTime -= Time.deltaTime;

        if (m_ufoCreatingTime < 0f) {
            m_ufoCreatingTime = 0f;
        }

        // Clamping first makes this exact comparison hit: a timer of 0.01 with a deltaTime of 0.02
        // becomes -0.01, then 0, then spawns.
        if (m_ufoCreatingTime == 0f) {
            Ufo();
            m_ufoCreatingTime = m_ufoSettingTime;
        }
    }

    public void Ufo() {
        if (currentScene < 71) {
            // Range gives 0 to 99, so 51 to 99 (49 values) spawn on the negative side and 0 to 50
            // (51 values) on the positive side.
            int pick = Random.Range(0, 100);

            if (pick > 50) {
                UfoFirstCreating(-1);
            } else {
                UfoFirstCreating(1);
            }
        } else if (currentScene >= 71 && currentScene <= 80) {
            // Values 0 to 79 form four bands of 20: single left, single right, pair left, pair
            // right.
            int pick = Random.Range(0, 80);

            if (pick < 20) {
                UfoFirstCreating(-1);
            } else if (pick < 40) {
                UfoFirstCreating(1);
            } else if (pick < 60) {
                UfoFirstCreating(-1);
                UfoSecondCreating(-1);
            } else if (pick < 80) {
                UfoFirstCreating(1);
                UfoSecondCreating(1);
            }
        } else if (currentScene >= 81) {
            // Values 0 to 119 form six bands of 20, adding a triple on each side.
            int pick = Random.Range(0, 120);

            if (pick < 20) {
                UfoFirstCreating(-1);
            } else if (pick < 40) {
                UfoFirstCreating(1);
            } else if (pick < 60) {
                UfoFirstCreating(-1);
                UfoSecondCreating(-1);
            } else if (pick < 80) {
                UfoFirstCreating(1);
                UfoSecondCreating(1);
            } else if (pick < 100) {
                UfoFirstCreating(-1);
                UfoSecondCreating(-1);
                UfoThirdCreating(-1);
            } else if (pick < 120) {
                UfoFirstCreating(1);
                UfoSecondCreating(1);
                UfoThirdCreating(1);
            }
        }
    }

    void UfoFirstCreating(int side) {
        // Multiplying by side mirrors the spawn across x = 0; the second and third UFOs sit 15 and
        // 30 units further out.
        GameObject clone = (GameObject)Instantiate(m_UfoGameObject, new Vector3(43f * side, 4.9f, -14f), m_UfoGameObject.transform.rotation);

        // Parenting keeps each clone under the spawner in the hierarchy.
        clone.transform.parent = this.transform;
    }

    void UfoSecondCreating(int side) {
        GameObject clone = (GameObject)Instantiate(m_UfoGameObject, new Vector3(58f * side, 4.9f, -14f), m_UfoGameObject.transform.rotation);
        clone.transform.parent = this.transform;
    }

    void UfoThirdCreating(int side) {
        GameObject clone = (GameObject)Instantiate(m_UfoGameObject, new Vector3(73f * side, 4.9f, -14f), m_UfoGameObject.transform.rotation);
        clone.transform.parent = this.transform;
    }
}
