using System;
using UnityEngine;

/// <summary>
/// Makes a creature rideable. Clicking it (Use sends OnClick) seats the player on saddlePivot;
/// while ridden the player's move and jump input and view direction steer the creature's motor.
/// </summary>
public class Mount : MonoBehaviour
{
	public bool canFly;
	public bool canFlyInSpace;
	/// <summary>
	/// Flies from the moment it is mounted and never lands while ridden.
	/// </summary>
	public bool flyAlways;
	public AICharacterMotor mobMotor;
	public Transform saddlePivot;

	[NonSerialized]
	public bool mounted;
	[NonSerialized]
	public bool flying;

	private GameObject player;
	private CharacterMotor playerMotor;

	void Start()
	{
		mobMotor = mobMotor ?? GetComponent<AICharacterMotor>();
		saddlePivot = saddlePivot ?? transform;
		player = GameObject.FindGameObjectWithTag("Player");
		playerMotor = player.GetComponent<CharacterMotor>();
	}

	void OnClick()
	{
		if (mounted || PlayerMounted.isMounted)
			return;

		mounted = true;
		// The AI's last move is dropped, so the creature only goes where the rider steers.
		mobMotor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, Vector3.zero);
		PlayerMounted.mounted = gameObject;
		if (flyAlways)
			MountFly(true);
	}

	public void MountFly(bool fly)
	{
		flying = fly;
		mobMotor.flying.flying = fly;
	}

	public void UnMount()
	{
		if (!mounted)
			return;

		mounted = false;
		MountFly(false);
		mobMotor.SetInputMoveDirection(CharacterMotor.INPUT_KEYBOARD, Vector3.zero);
		mobMotor.SetInputJump(false);
		if (PlayerMounted.mounted == gameObject)
			PlayerMounted.mounted = null;
		player.transform.position = saddlePivot.position + Vector3.up;
	}

	void Update()
	{
		if (!mounted)
			return;

		mobMotor.SetInputMoveDirection(CharacterMotor.INPUT_KEYBOARD, playerMotor.GetDirection());
		mobMotor.SetInputJump(playerMotor.InputJump);
		mobMotor.lookat = Quaternion.Euler(0f, player.transform.eulerAngles.y, 0f);
	}

	void LateUpdate()
	{
		if (mounted)
			player.transform.position = saddlePivot.position;
	}
}
