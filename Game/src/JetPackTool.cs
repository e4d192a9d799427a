/*
 * Runs the jetpack while enabled: on enable it shows the model, finds its panel and starts two
 * loops sharing canDrive. MyUpdate rechecks Graviton and swimming each second, then sets the
 * motor's jetpack flag and the audio. UseGraviton spends one Graviton every ten seconds while
 * driving.
 */
using UnityEngine;
using System.Collections;

public class JetPackTool : MonoBehaviour
{
    CharacterMotor motor;

	public GameObject model;
	public AudioSource audioSource;
	public InventoryCollector inventory;
	public UILabel label;

	public bool canDrive;

	JetpackPanel jetpackPanel;

	int gravitonCount{
		get{
			return inventory.Count("Graviton", 0);
		}
	}

	public void UpdateCount(){
		if(jetpackPanel != null){
			jetpackPanel.countLabel.text = gravitonCount.ToString();
		}
	}

	/// <summary>
	/// Static and created once in Start, so every instance shares the same two warnings.
	/// </summary>
	static Notify.TimedMessage fuelWarning;
	static Notify.TimedMessage waterWarning;
  
	void OnEnable()
	{

		StartCoroutine(Enable ());
		StartCoroutine (InitializePanel ());
	}

	IEnumerator InitializePanel(){
		yield return new WaitForEndOfFrame ();
		// Polls once per frame until the panel appears among the model's children.
		while (jetpackPanel == null) {
			jetpackPanel = model.GetComponentInChildren<JetpackPanel>();
			yield return null;
		}
	}

	IEnumerator Enable(){
        Notify.Notification(com.quavarex.i18n.T.UI("Driving"), Color.green, 2);
		yield return new WaitForEndOfFrame ();
		if (model != null) {
			model.SetActive (true);
		}

		StartCoroutine (UseGraviton ());
		StartCoroutine (MyUpdate ());
		UpdateCount ();
	}

	void Start(){
		inventory = GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector>();
		motor = GameObject.FindGameObjectWithTag("Player").GetComponent<CharacterMotor>();


		fuelWarning = fuelWarning ?? new Notify.TimedMessage(com.quavarex.i18n.T.UI("Not enough Graviton!"), Color.red, 2);
		waterWarning = waterWarning ?? new Notify.TimedMessage(com.quavarex.i18n.T.UI("Can't fly in water!"), Color.red, 2);

	}

	void OnDisable(){
		if (audioSource != null) {
			audioSource.Stop ();
		}


		if (motor != null) motor.jetpackEquipped = false;
		if (model != null) model.SetActive (false);

		 
	}

	IEnumerator MyUpdate(){ 

		while (true) {
			yield return new WaitForEndOfFrame();
			int count = gravitonCount;
			// Driving needs at least one Graviton and the player out of water; each failing
			// condition sends its warning below.
			canDrive = (count > 0) && !motor.swimming.swimming;

			if(count<=0){
				fuelWarning.Send();
			}

			if(motor.swimming.swimming){
				waterWarning.Send();
			}


			if(canDrive){
				motor.jetpackEquipped = true;

				// Audio plays only while driving and unmuted, and is stopped otherwise.
				if(!NGUITools.mute){ 
					if(!audioSource.isPlaying){ 
						audioSource.Play();
					}
				}
				else { 

					if(audioSource.isPlaying){ 
						audioSource.Stop();
					}
				}


			} else { 

				if (motor != null) motor.jetpackEquipped = false;
				if(audioSource.isPlaying){
					audioSource.Stop();
				}
			}

			UpdateCount ();

			yield return new WaitForSeconds(1);

		}
	}

	IEnumerator UseGraviton(){ 

		while (true) {
			// The first Graviton is spent ten seconds after enabling, not at once.
			yield return new WaitForSeconds(10);

			if(canDrive){ 
				inventory.Consume("Graviton",0,1);
				UpdateCount();
			}
		}
	}
}
