/*
 * Swaps the character, floor and, if active, hand renderers between a shared checker material and
 * their own default materials on each ToggleChecker call. The toggle counter picks the branch: odd
 * counts apply the checker, and even counts restore the defaults.
 */
using UnityEngine;

public class ChangeToChecker : MonoBehaviour
{
    public GameObject Character;
    public GameObject Floor;
    public Material checker;
    public int toggle;
    public Material charDefaultMat;
    public Material floorDefaultMat;
    public Material metallicLedStick;
    public GameObject hand;
    public Material handDefaultMat;
    void Start()
    {
        toggle = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ToggleChecker()
    {
        toggle ++;
        // Start resets toggle to 0, so the first call (count 1) applies the checker and the second
        // call (count 2) reverts.
        if(toggle%2 ==1)
        {
            Character.GetComponent<Renderer>().material = checker;
            Floor.GetComponent<Renderer>().material = checker;
            if (hand.activeSelf)
            {
                hand.GetComponent<Renderer>().material = checker;
            }
            
        }
        
        else 
        {
            // Revert back to default materials
            Character.GetComponent<Renderer>().material = charDefaultMat;
            Floor.GetComponent<Renderer>().material = floorDefaultMat;
            if (hand.activeSelf)
            {
                hand.GetComponent<Renderer>().material = handDefaultMat;
            }
        }
    }
}
