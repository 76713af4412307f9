/*
 * On Awake, builds the story-mode stage map from PlayerPrefs. It seeds the first-run clear flags
 * and finds each stage's scene objects by name. It then stamps every cleared stage and rewrites
 * each label to show either the level or its unlock prompt.
 */
using UnityEngine;

public class StoryModeSelect : MonoBehaviour {
    public GameObject[] Stage;
    public GameObject[] m_Dojang;
    public Transform[] m_labelGameObject;
    public SpriteText[] labelText;
    public Material[] m_imageMaterial;
    public GameObject[] m_imageGameObject;

    int clearStage;
    GameMa gm;

    void Awake() {
        
        // Only these two arrays are allocated here. Stage and m_Dojang are written at indices up
        // to 98, so they must already hold at least 99 slots.
        labelText = new SpriteText[99];
        m_labelGameObject = new Transform[99];

        // A missing clearstage1 key marks the first run. All 99 flags are set to 0, then stages
        // 1-4 are set to 1, so those four start cleared.
        if (!PlayerPrefs.HasKey("clearstage1"))
        {
            for (int i = 1; i <= 99; i++)
            {
                PlayerPrefs.SetInt("clearstage" + i, 0);
            }

            PlayerPrefs.SetInt("clearstage1", 1);
            PlayerPrefs.SetInt("clearstage2", 1);
            PlayerPrefs.SetInt("clearstage3", 1);
            PlayerPrefs.SetInt("clearstage4", 1);
        }

 
        for (int i = 1; i <= 99; i++)
        {
            //스테이지 도장 
            Stage[i - 1] = GameObject.Find(i.ToString());
            m_Dojang[i - 1] = GameObject.Find("dojang" + i.ToString());
        }

        for (int i = 1; i <= m_Dojang.Length; i++)
        {
            // If no object is named Label plus the stage number, Find returns null and the
            // .transform access throws.
            m_labelGameObject[i - 1] = GameObject.Find("Label" + i.ToString()).transform;
            labelText[i - 1] = m_labelGameObject[i - 1].GetComponent<SpriteText>();

            if (PlayerPrefs.HasKey("stagedojang" + i.ToString()))
            {
                for (int j = 0; j < m_imageMaterial.Length; j++)
                {
                    // m_imageMaterial and m_imageGameObject are parallel arrays. The saved
                    // stagedojang string is compared with each material's ToString() text, and the
                    // prefab at the matching index is placed on the stamp spot at scale 0.8 under
                    // the stage object.
                    if (PlayerPrefs.GetString("stagedojang" + i.ToString()) == m_imageMaterial[j].ToString())
                    {
                        GameObject sampleImage = (GameObject)Instantiate(m_imageGameObject[j], m_Dojang[i - 1].transform.position, m_imageGameObject[j].transform.rotation);
                        sampleImage.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                        sampleImage.transform.parent = Stage[i - 1].transform;
                    }
                }
            }
            else if (PlayerPrefs.GetInt("clearstage" + i.ToString()) == 1 && !PlayerPrefs.HasKey("stagedojang" + i.ToString()))
            {
                // A cleared stage with no saved stamp gets a random prefab from indices 20 to 24,
                // since the upper bound is exclusive. The choice is not saved, so it can differ on
                // each load.
                int stamp = Random.Range(20, 25);
                GameObject sampleImage = (GameObject)Instantiate(m_imageGameObject[stamp], m_Dojang[i - 1].transform.position, 
                                                                 m_imageGameObject[stamp].transform.rotation);
                sampleImage.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                sampleImage.transform.parent = Stage[i - 1].transform;
            }
            else
            {
                m_Dojang[i - 1].renderer.enabled = false;
            }

            // Labels for stages 1-4 keep their authored text. Cleared stages from 5 up show the
            // level at y 14.64 and hide their coins label; stages 5-9 get a space before the
            // number, giving "level 7" but "level12".
            if (PlayerPrefs.GetInt("clearstage" + i.ToString()) == 1)
            {
                if (i > 4 && i < 10)
                {
                    labelText[i - 1].Text = "level " + i.ToString();
                    m_labelGameObject[i - 1].localPosition = new Vector3(0, 14.64f, 0.1f);
                    labelText[i - 1].CharacterSpacing = 0.8f;
                    Stage[i - 1].transform.Find("CoinsLabel" + i.ToString()).renderer.enabled = false;
                }
                else if (i >= 10) 
                {
                    labelText[i - 1].Text = "level" + i.ToString();
                    m_labelGameObject[i - 1].localPosition = new Vector3(0, 14.64f, 0.1f);
                    labelText[i - 1].CharacterSpacing = 0.8f;
                    Stage[i - 1].transform.Find("CoinsLabel" + i.ToString()).renderer.enabled = false;
                }
            }
            else
            {
                // Uncleared stages place the unlock prompt lower, at y 4.412, and leave the coins
                // label visible.
                if (i > 4 && i < 10)
                {
                    m_labelGameObject[i - 1].localPosition = new Vector3(0, 4.412f, 0.1f);
                    labelText[i - 1].Text = "unlock\nlevel " + i.ToString() + "\n\ncoins";
                    labelText[i - 1].CharacterSpacing = 0.8f;
                }
                else if (i >= 10) 
                {
                    m_labelGameObject[i - 1].localPosition = new Vector3(0, 4.412f, 0.1f);
                    labelText[i - 1].Text = "unlock\nlevel" + i.ToString() + "\n\ncoins";
                    labelText[i - 1].CharacterSpacing = 0.8f;
                }
            }
        }      
    }
}
