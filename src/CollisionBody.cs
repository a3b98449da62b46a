/*
 * Reacts to trigger contacts: a "trap" tag reloads scene 0, while anything else reverses the spin
 * of the PlayerMove on "rotatePoint", but only for the first overlapping object of a given name.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollisionBody : MonoBehaviour
{
    List<GameObject> currentCollisions = new List<GameObject>();
    PlayerMove move;

    // Use this for initialization
    void Start()
    {
        move = GameObject.Find("rotatePoint").GetComponent<PlayerMove>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "trap") {
            Application.LoadLevel(0);
        } else {
            bool firstOfName = true;
            foreach (GameObject g in currentCollisions) {
                if (col.gameObject.name == g.name) {
                    firstOfName = false;
                }
            }
            if (firstOfName) {
                move.changeDir();
            }
            currentCollisions.Add(col.gameObject);
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        // Removes one entry, so a name counts as new again only after every object with that name
        // has left.
        currentCollisions.Remove(col.gameObject);
    }
}
