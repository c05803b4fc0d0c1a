/*
 * Steps through materials and colors when other components call in. ChangeShader moves playerObj
 * through the materials array. SignalR writes the next color, scaled by blueStrength, into mat's
 * _Color2 property.
 */
using UnityEngine;

public class SignalPlayer : MonoBehaviour
{
    public float blueStrength = 1f;
    public int i;
    public Material mat;
    public Color[] colors;
    public int colorIndex;

    public int playerShaderIndex;
    public GameObject playerObj;
    public Renderer renderer;
    public Material[] materials;

    void Start()
    {

    }

    public void ChangeShader()

    {
        // The post-increment reads the index before advancing it, so the first call applies
        // materials[0], and the modulo wraps back to 0 after the last entry.
        playerObj.GetComponent<Renderer>().material = materials[playerShaderIndex++ % materials.Length];

    }

    // Update is called once per frame
    void Update()
    {

    }


    Color GetRandomBlueColor()
    {
        // Generate random blue values
        float r = 0f;
        float g = Random.Range(0f, 0.5f);
        float b = Random.Range(0.5f, 1.0f);

        // Return the color
        return new Color(r, g, b);




    }

    public void SignalR()

    {


        // With 3 colors, successive calls use entries 0, 1, 2, 0, and so on.
        mat.SetColor("_Color2", colors[colorIndex % colors.Length]*blueStrength);
        colorIndex++;

    }


}
