/*
 * Registers AICharacterMotor under a Pet Motor menu entry without changes.
 */
using UnityEngine;

[AddComponentMenu("Character/Pet Motor")]
public class PetMotor : AICharacterMotor {
	
}
