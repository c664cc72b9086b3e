/*
 * Scrolls a material's texture by adding uvAnimationRate times the frame time to its offset in
 * each LateUpdate.
 */
using UnityEngine;
 
//Scrolling UV 
//UV 스크롤 
public class scrollUv : MonoBehaviour
{
    public Material mat;
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    public string textureName = "_MainTex";
 
    Vector2 uvOffset = Vector2.zero;
 
    void Start()
    {
        if (mat == null)
        {
            mat = GetComponent<Renderer>().material;
        }
    }
 
    void LateUpdate()
    {
        // At the default rate of (1, 0), the offset grows by one texture width per second along U.
        uvOffset += (uvAnimationRate * Time.deltaTime);
        mat.SetTextureOffset(textureName, uvOffset);
    }
}
