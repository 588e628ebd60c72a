/*
 * Loads the GameOver scene when a Player-tagged collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class YouFell : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "Player")
        {
            SceneManager.LoadScene("GameOver");
        }
    }
}
