/*
 * Shows the hero's x position as a score until GameOver freezes it and tints the text green.
 */
using UnityEngine;

public class ScoreCounter : MonoBehaviour {

    public GUIText guitext = null;
    public GameObject hero = null;

    private bool isGameOver = false;

    void Start()
    {
        this.guitext.text = "Score: 0";
    }
      

    // Update is called once per frame
    void Update()
    {
        // The text stays at "Score: 0" until floor(x)+1 exceeds 10; for example, x of 10.3 shows
        // "Score: 11".
        if(Mathf.FloorToInt(hero.transform.position.x)+1 > 10 && !isGameOver ){
        this.guitext.text = "Score: " + (Mathf.FloorToInt(hero.transform.position.x)+1);
        }
        
    }

    public void GameOver()
    {
        this.isGameOver = true;
        guitext.material.SetColor("_Color", new Color(0.0f, 0.75f, 0.0f) );
    }
}
