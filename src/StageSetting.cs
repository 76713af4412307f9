/*
 * Builds four per-stage tables of 99 entries each in Start: box count, stage time, a second time
 * value and coins. Coins rise by 10 every two stages. Box counts and times come from fixed bands
 * of indices, and each band counts its box number up by one per stage from its own starting field.
 */
using UnityEngine;

public class StageSetting : MonoBehaviour {
    /// <summary>
    /// Start replaces each array with a new 99-entry array, so values set in the inspector are
    /// overwritten, and anything that reads the arrays before Start sees the old ones.
    /// </summary>
    public int[] stageBoxNumber;
    public float[] stageTime;
    public float[] setTime;
    /// <summary>
    /// Tracks the position within each coin pair; false means the next entry is the first of a
    /// pair.
    /// </summary>
    bool nextvalue;
    /// <summary>
    /// Starting values for the box-count bands. Each is incremented once per stage in its band, so
    /// n gives indices 0 to 9 the counts 10 through 19.
    /// </summary>
    int n = 10;
    int n1 = 21;
    int n2 = 30;
    int n3 = 40;
    int n4 = 50;
    int n5 = 60;
    int n6 = 70;
    int n7 = 76;
    int n8 = 80;
    int n9 = 80;
    int n10 = 80;
    int n11 = 85;
    int n12 = 90;
    int n13 = 100;
    int n14 = 120;
    int n15 = 150;
    int n16 = 180;
    public int[] stageCoin;
  
    /// <summary>
    /// Running coin value that starts at 50 and is raised by 10 after every second stage from index
    /// 4.
    /// </summary>
    int setvalue = 50;

    void Start() {
        stageBoxNumber = new int[99];
        setTime = new float[99];
        stageTime = new float[99];
        stageCoin = new int[99];

        // Indices 0-3 get 0 coins. From index 4 each value is used twice: 4 and 5 get 50, 6 and 7
        // get 60, and so on. Index 94 starts the 46th pair and gets 500 with no increment, so
        // indices 95-98 also get 500.
        for (int i = 0; i < 99; i++) {
            if (i >= 0 && i <= 3) {
                stageCoin[i] = 0;   
            }
            else if (i > 3 && i < 95) {
                if (nextvalue == false) {
                    stageCoin[i] = setvalue;
                    nextvalue = true;
                }
                else if (nextvalue == true) {
                    stageCoin[i] = setvalue;
                    setvalue = setvalue + 10;
                    nextvalue = false;
                }
            }
            else if (i >= 95) {
                stageCoin[i] = setvalue;
            }
        }

        // Box counts come from the band fields, while stageTime and setTime are constant within a
        // band. For example, index 12 is in the 10-14 band, where n1 has gone from 21 up twice,
        // giving 23 boxes, stageTime 20 and setTime 5.2.
        for (int i = 0; i < 99; i++) {
            if (i < 10) {
                stageBoxNumber[i] = n;
                stageTime[i] = 20;
                setTime[i] = 2.5f;
                n++;
            }
            else if (i >= 10 && i < 15) {
                stageBoxNumber[i] = n1;
                stageTime[i] = 20;
                setTime[i] = 5.2f;
                n1++;
            }
            else if (i >= 15 && i < 20) {
                stageBoxNumber[i] = n2;
                stageTime[i] = 30;
                setTime[i] = 8;
                n2++;
            }
            else if (i >= 20 && i < 25) {
                stageBoxNumber[i] = n3;
                stageTime[i] = 40;
                setTime[i] = 16;
                n3++;
            }
            else if (i >= 25 && i < 30) {
                stageBoxNumber[i] = n4;
                stageTime[i] = 50;
                setTime[i] = 20;
                n4++;
            }
            else if (i >= 30 && i < 35) {
                stageBoxNumber[i] = n5;
                stageTime[i] = 60;
                setTime[i] = 22;
                n5++;
            }
            else if (i >= 35 && i < 40) {
                stageBoxNumber[i] = n6;
                stageTime[i] = 70;
                setTime[i] = 26;
                n6++;
            }
            else if (i >= 40 && i < 45) {
                stageBoxNumber[i] = n7;
                stageTime[i] = 80;
                setTime[i] = 27;
                n7++;
            }
            else if (i >= 45 && i < 50) {
                stageBoxNumber[i] = n8;
                stageTime[i] = 100;
                setTime[i] = 28;
                n8++;
            }
            else if (i >= 50 && i < 60) {
                stageBoxNumber[i] = n9;
                stageTime[i] = 90;
                setTime[i] = 28;
                n9++;
            }
            else if (i >= 60 && i < 65) {
                stageBoxNumber[i] = n10;
                stageTime[i] = 90;
                setTime[i] = 28;
                n10++;
            }
            else if (i >= 65 && i < 70) {
                stageBoxNumber[i] = n11;
                stageTime[i] = 120;
                setTime[i] = 30;
                n11++;
            }
            else if (i >= 70 && i < 75) {
                stageBoxNumber[i] = n12;
                stageTime[i] = 130;
                setTime[i] = 35;
                n12++;
            }
            else if (i >= 75 && i < 80) {
                stageBoxNumber[i] = n13;
                stageTime[i] = 140;
                setTime[i] = 38;
                n13++;
            }
            else if (i >= 80 && i < 85) {
                stageBoxNumber[i] = n14;
                stageTime[i] =160;
                setTime[i] = 43;
                n14++;
            }
            else if (i >= 85 && i < 90) {
                stageBoxNumber[i] = n15;
                stageTime[i] =160;
                setTime[i] = 48;
                n15++;
            }
            else if (i < 95) {
                stageBoxNumber[i] = n16;
                stageTime[i] = 180;
                setTime[i] = 61;
                n16++;
            }
            else if (i == 95) {
                stageTime[i] = 180;
                stageBoxNumber[i] = 185;
                setTime[i] = 61;
            }
            else if( i == 96) {
                stageTime[i] = 180;
                stageBoxNumber[i] = 190;
                setTime[i] = 62;
            }
            else if( i == 97) {
                stageTime[i] = 180;
                stageBoxNumber[i] = 195;
                setTime[i] = 62;
            }
            else if(i == 98) {
                stageBoxNumber[i] = 200;
                stageTime[i] = 180;
                setTime[i] = 62;
            }                       
        }
    }
}
