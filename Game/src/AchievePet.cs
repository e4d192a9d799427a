/*
 * Declares a class with no members or behavior.
 */
using UnityEngine;

public class AchievePet
{
}
