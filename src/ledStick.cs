using UnityEngine;

public class ledStick : MonoBehaviour
{
    public Transform target;
    public float radius = 5f;
    public float speed = 1f;
    private float angle;

    void Update()
    {
        // Calculate angle based on speed and time
        angle += speed * Time.deltaTime;

        // Calculate position
        float posX = target.position.x + Mathf.Cos(angle) * radius;
        // Cos and Sin take radians, so at speed 1 one orbit takes about 6.28 seconds. The current
        // Y is kept.
        float posZ = target.position.z + Mathf.Sin(angle) * radius;

        // Set object position
        transform.position = new Vector3(posX, transform.position.y, posZ);
    }
}
