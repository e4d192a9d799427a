/*
 * Extends Health so that a phoenix that dies in space while not swimming also drops a revive egg.
 */
using UnityEngine;

public class PhoenixHealth : Health {

    public GameObject reviveEgg;
    
    public override void DropLoot()
    {
        base.DropLoot();

        if(reviveEgg != null && !motor.swimming.swimming && motor.InSpace())
        {
        	GameObject effGameObject = Instantiate(reviveEgg, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Quaternion()) as GameObject;
        	PhoenixEgg pe = effGameObject.GetComponent<PhoenixEgg>();
        	MobLvl lvl = GetComponent<MobLvl>();
            if (pe != null && lvl != null)
            {
                // The egg's level is set five above the dying mob's level, and the egg uses that
                // level when it spawns.
                pe.mobLevel = lvl.lvl + 5;
            }

        }
    }
}
