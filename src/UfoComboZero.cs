/*
 * Resets the UFO combo, then waits before bringing a UFO back. UfoComboZero1 starts a countdown
 * from the shared m_ufoCreatingTime and adds m_ufoSettingTime to it, so later calls wait longer.
 * Update counts down only when armed and before game over.
 */
using UnityEngine;

public class UfoComboZero : MonoBehaviour {
    public float m_Timeclu;
    public bool m_return = true;

    public void UfoComboZero1() {
        GameMa.comboUfo = 0; 
        m_Timeclu = UfoCreating.m_ufoCreatingTime;
        UfoCreating.m_ufoCreatingTime += UfoCreating.m_ufoSettingTime;
        m_return = false;
    }

    void Update() {

        if (m_return)
        {
            return;
        }

        if (UfoCreating.m_isGameOverUfo)
        {
            return;
        }

        m_Timeclu -= Time.deltaTime;
        if (m_Timeclu < 0) {
            m_Timeclu = 0;
        }

        if (m_Timeclu == 0) {
            m_return = true;
            // Random.Range(0, 100) returns 0-99, so values below 70 (70%) send ReStart to this
            // object; otherwise a new UFO is requested and this one is destroyed.
            int pick = Random.Range(0, 100);
            
            if (pick < 70)
            {
                transform.SendMessage("ReStart");
            }
            else {
                UfoCreating ufo = (UfoCreating)FindObjectOfType(typeof(UfoCreating));
                ufo.Ufo();
                print("re ufo");
                Destroy(gameObject);
            }
        }

    
    }

}
