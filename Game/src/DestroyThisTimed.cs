using UnityEngine;

public class DestroyThisTimed : MonoBehaviour
{
	public float destroyTime = 5.0f;
	//Store the amount of time elapsed since the particle started emitting
	float lastTime;

	void Start () 
	{
		lastTime = Time.time;	//Store the time the particle started emitting
	}
	
	void Update () 
	{
		//If the time between the last update and the current update is less than the time required for a particle to be destroyed, continue to next frame
		if (Time.time - lastTime < destroyTime)
		{
            // Each paused frame moves lastTime forward by its duration, so only unpaused time
            // counts. With 5 s plus 2 s paused, the object is destroyed after 7 s.
            if(Inventory.isPaused)
                lastTime += Time.deltaTime;
        }

        //If the time between the last update and the current update is greater than or equal to the time a particle takes to be destroyed, destroy it
        else
            Destroy(gameObject);

    }//End update
}//END Script
