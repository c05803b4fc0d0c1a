using UnityEngine;

public class KeyChangeMat : MonoBehaviour
{
    public Material mat;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void KeySetMaterial()
    {
        GetComponent<Renderer>().material = mat;

        // Only direct children are visited, and each one needs a Renderer.
        foreach (Transform child in transform)
        {
            child.gameObject.GetComponent<Renderer>().material = mat;
        }
    }
}
