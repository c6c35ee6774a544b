/*
 * Holds an integer score in memory that AddScore raises by one, ResetScore zeroes and GetScore
 * reads.
 */
using UnityEngine;

public class ScoreManager  : Singleton<ScoreManager>{

    int score;

    public void AddScore() {
        score++;
    }

    public void ResetScore() {
        score = 0;
    }

    public int GetScore() {
        return score;
    }

}
