/*
 * Turns the object it sits on around z, to the angle chosen by the controller on the object tagged
 * NCS. That controller is NewController in scene 8 and TutorialScript in scene 1; other scenes
 * leave the rotation unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyScript : MonoBehaviour
{
    public GameObject cv;
    public NewController nc;
    public TutorialScript ts;
    void Start()
    {
        cv = GameObject.FindGameObjectWithTag("NCS");
        if (SceneManager.GetActiveScene().buildIndex == 8)
        {
            nc = cv.GetComponent<NewController>();
            transform.rotation = Quaternion.Euler(0, 0, nc.EnemyCardRotation);
        }
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            ts = cv.GetComponent<TutorialScript>();
            transform.rotation = Quaternion.Euler(0, 0, ts.EnemyCardRotation);
        }
    }
}
