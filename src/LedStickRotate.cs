using UnityEngine;

public class LedStickRotate : MonoBehaviour
{
    public float radius = 5f; // The distance from the parent around which the object will rotate
    public float speed = 1f; // The speed at which the object will rotate around the parent

    private Transform parentTransform; // The transform of the parent object
    private float initialY; // The initial Y position of the object

    void Start()
    {
        // Get the parent transform
        parentTransform = transform.parent;
        // Requires a parent at Start. The world Y is captured once and pinned every frame.
        initialY = transform.position.y; // Save the initial Y position
    }

    void Update()
    {
        // Calculate the new position based on the parent's position and the current time
        float angle = Time.time * speed;
        // Euler takes degrees, so speed is degrees per second: at speed 1 one orbit takes 360
        // seconds.
        Vector3 position = parentTransform.position + (Quaternion.Euler(0, angle, 0) * Vector3.forward * radius);
        position.y = initialY; // Force the Y position to remain constant

        // Set the new position
        transform.position = position;
    }
}
