using UnityEngine;

/// <summary>
/// Distortion overlay whose strength falls as the parent Rigidbody2D speeds up.
/// </summary>
public class BowShock : MonoBehaviour 
{
    private MeshRenderer quad;
    Renderer rend;
    private float currentV;
    public float size = 30.0f;
    public float distortion = 90.0f;
    public float velocityFactor = 2.0f;
    void Start ()
    {
        rend = GetComponent<Renderer>();
        rend.material.shader = Shader.Find("FX/Glass/Stained BumpDistort");
        quad = gameObject.GetComponent<MeshRenderer>();
        quad.sortingLayerName = "Default";
        // Fixed depth of 31.5 and sorting order 800 keep the overlay in front.
        transform.position = new Vector3(transform.position.x, transform.position.y, 31.5f);
        quad.sortingOrder = 800;
        distortion = 0.0f;
    }
    void Update () 
    {
        currentV = GetComponentInParent<Rigidbody2D>().velocity.magnitude;
        // Bump amount is velocityFactor divided by speed: factor 2 at speed 4 gives 0.5. At rest it
        // keeps its last value.
        if (currentV > 0) rend.material.SetFloat("_BumpAmt", velocityFactor / currentV);
    }
} 
