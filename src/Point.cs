using UnityEngine;

/// <summary>
/// Coin wallet: the balance is kept in PlayerPrefs under "point".
/// </summary>
public class Point : MonoBehaviour {

    public void PointIncrease(int point) {
        PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + point);
    }
}
