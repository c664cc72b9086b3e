/*
 * Destroys its object after DESTIME seconds, or at once on Des_this_button.
 */
using UnityEngine;

public class Des_This_Btn : MonoBehaviour {

    public float DESTIME;
    void Start()
    {
        Destroy(gameObject, DESTIME);
    }

    void Des_this_button()
    {
        Destroy(gameObject);
    }

}
