using UnityEngine;

/// <summary>
/// Scrolls the first material's texture offset, at xspeed and yspeed per second.
/// </summary>
public class test_uv : MonoBehaviour
{
    public float xspeed;
    public float yspeed;

    private Vector2 v2;
    void Start()
    {
        v2 = Vector2.zero;
    }

    private void Update()
    {
        v2.x += Time.deltaTime * xspeed;
        v2.y += Time.deltaTime * yspeed;
        GetComponent<Renderer>().materials[0].mainTextureOffset = v2;
    }
}
