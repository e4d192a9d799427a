using UnityEngine;

public class Compass : MonoBehaviour 
{
    public Transform compasArrowTransform;
    public Transform player;
    public bool showCoordinates = false;


    void Update ()
    { 

        float playerRotationY = player.transform.eulerAngles.y;               //Angle in Y axiz
        // The player's yaw becomes the arrow's Z rotation, which turns the UI arrow in the screen
        // plane.
        Vector3 newCompasDirection = new Vector3(0, 0,playerRotationY);   //Store the angle that the UI arrow has to turn

        compasArrowTransform.transform.eulerAngles = newCompasDirection;

    }



}//END Script
