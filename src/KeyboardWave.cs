using UnityEngine;

public class KeyboardWave : MonoBehaviour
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
        // This object's own material is cleared; only its direct children receive mat.
        GetComponent<Renderer>().material = null;

        foreach (Transform child in transform)
        {
            child.gameObject.GetComponent<Renderer>().material = mat;
        }
    }
}
