/*
 * Resets the shared static turtle combo count, GameMa.comboTurtle, to zero when ComboZero is
 * called.
 */
using UnityEngine;

public class TurtleComboZore : MonoBehaviour {

    public void ComboZero() {
        GameMa.comboTurtle = 0;
    }


}
