/*
 * Unity component holding only one public GameObject reference, settable in the inspector.
 */
using UnityEngine;


public class StoreKitEventListener : MonoBehaviour
{
    public GameObject Send_Buyob;
}
