/*
 * On each enable, refreshes the free gold label with the amount ViewViedeo_end grants, followed by
 * language entry 78.
 */
using UnityEngine;

public class UADS_Label : MonoBehaviour
{
    public UILabel Label_This;

    void Start()
    {
    }
    void Update()
    {
    }
    void OnEnable()
    {
        SetUI_THIS();
    }

    void SetUI_THIS()
    {
        Label_This.text = "+" +DataBaseScript.instance.GetGold_UnityAds() + " " + DataTableManager.Instance.GetLanguageData(78);
    }

}
