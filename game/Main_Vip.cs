/*
 * Publishes itself as the static instance in Awake, so other scripts can read the Vip flag. On
 * Start it writes Version to PlayerPrefs under the key "VERSION".
 */
using UnityEngine;

public class Main_Vip : MonoBehaviour
{
    public static Main_Vip instance;

    public bool Vip;
    public string Version;
    public string[] INAPP_STRING;
    public string[] INAPP_STRING_VIP;
    public string KEY_INAPP;
    public string KEY_INAPP_VIP;
    public string[] TAPJOY_NAME;
    public string[] TAPJOY_NAME_VIP;
    public string[] URL_REVIEW_N;
    public string[] URL_REVIEW_VIP;

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
       SaveVersion();
    }

    void Update()
    {
        
    }

    private void SaveVersion()
    {
        PlayerPrefs.SetString("VERSION", Version);
    }
}
