/*
 * Holds the mode, ball and star numbers and the ball objects; Awake sets _instance, and
 * ActiveBalls turns every ball on.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    public static GameManager _instance;

    public int _mode, _ball, _star;

    public GameObject[] balls;

    void Awake () {

        _instance = this;

    }

    public void ActiveBalls () {

        foreach (GameObject ball in balls) {

            ball.SetActive (true);

        }

    }

}
