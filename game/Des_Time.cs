/*
 * Destroys its game object DESTIME seconds after Start.
 */
using UnityEngine;

public class Des_Time : MonoBehaviour {

    public float DESTIME;
    void Start()
    {
        Destroy(gameObject, DESTIME);
    }
}
