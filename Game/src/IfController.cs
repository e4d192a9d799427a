using UnityEngine;

public class IfController: MonoBehaviour
{
    /// <summary>
    /// If behaviour is set only it is toggled; otherwise the whole object is.
    /// </summary>
    public MonoBehaviour behaviour;
    public bool connected = true;

    void Awake() {
        ControllerCheck.OnController += HandleOnController;
    }

    void HandleOnController(bool connected)
    {
        // Tired of managing references
        if(gameObject == null)
        {
            ControllerCheck.OnController -= HandleOnController;
            return;
        }

        if(behaviour != null)
        {
            behaviour.enabled = connected == this.connected;
        }
        else
        {
            gameObject.SetActive(connected == this.connected);
        }
    }

    /// <summary>
    /// Hides the object (or only its behaviour, if set) at once when controller presence does not match the required state.
    /// </summary>
    void OnEnable()
    {
        bool connected = ControllerCheck.hasController;

        if(!this.connected)
        {
            connected = !connected;
        }

		if(!connected)
		{
			if(behaviour != null)
				behaviour.enabled = false;
			else
				gameObject.SetActive(false);
		}
	}

    void OnDestroy()
    {
        ControllerCheck.OnController -= HandleOnController;
    }
}
