using UnityEngine;

public class WaterTextureMove : MonoBehaviour
{
    public Renderer rend;
    private float scrollSpeed = 0.1f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Offset grows 0.1 per second, one full texture repeat every 10 seconds.
        float x = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(x, 0));
    }
}
