/*
 * Keeps the label showing the skill's level plus one, e.g. level 0 reads "Level 1", subscribing
 * while enabled.
 */
using UnityEngine;

public class LevelDisplay : MonoBehaviour 
{
    public Skill skill;
    public UILabel label;

    void OnEnable()
    {
        label = label ?? GetComponent<UILabel>();
        skill.OnLevelChange += OnLevelChange;
        OnLevelChange(skill.Level);
    }

    public void OnDisable()
    {
        skill.OnLevelChange -= OnLevelChange;
    }

    public void OnLevelChange(int Level)
    {
        Level += 1;
        label.text = "Level " + Level;
    }
}
