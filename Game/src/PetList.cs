/*
 * Keeps a static registry of every enabled object carrying this component and a separate static
 * set of loot objects, and answers nearest-target queries over both. Pets add and remove
 * themselves in OnEnable and OnDisable; loot enters and leaves only through AddLoot and
 * RemoveLoot. closestPet skips dead pets. closestLoot is an instance method because it filters
 * loot by what this object's inventory can still collect.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetList : MonoBehaviour
{
    public InventoryCollector inventory;

    private static HashSet<GameObject> pets = new HashSet<GameObject>();

    private static HashSet<GameObject> loots = new HashSet<GameObject>();

    private void OnEnable()
    {
        pets.Add(gameObject);
    }

    private void OnDisable()
    {
        pets.Remove(gameObject);
    }

    public static bool IsPet(GameObject obj)
    {
        return pets.Contains(obj);
    }

    public static void AddLoot(GameObject loot)
    {
        loots.Add(loot);
    }

    public static void RemoveLoot(GameObject loot)
    {
        loots.Remove(loot);
    }

    public static GameObject closestPet(Vector3 position)
    {
        GameObject bestTarget = null;

        // The zero start is never used as a real bound, because the bestTarget == null check
        // accepts the first candidate. Squared distances keep the order without square roots. The
        // result is null when nothing qualifies, and on a tie the earlier entry wins.
        float closesetDistanceSqr = 0.0f;

        foreach (GameObject pet in pets)
        {
            Health h = pet.GetComponent<Health>();
            if (h != null && h.IsDead())
            {
                continue;
            }

            Vector3 directionToTarget = pet.transform.position - position;

            float dSqrToTarget = directionToTarget.sqrMagnitude;

            if (dSqrToTarget < closesetDistanceSqr || bestTarget == null)
            {
                bestTarget = pet;
                closesetDistanceSqr = dSqrToTarget;
            }
        }

        return bestTarget;
    }

    public GameObject closestLoot(Vector3 position)
    {
        GameObject bestTarget = null;

        float closesetDistanceSqr = 0.0f;

        foreach (GameObject loot in loots)
        {
            BlockLoot blockLoot = loot.GetComponent<BlockLoot>();
            // Loot is checked by component in the order BlockLoot, Loot, Arrow; an object with
            // none of these always stays eligible.
            if (blockLoot != null)
            {
                if (!inventory.CanCollect(blockLoot.lootBlock, blockLoot.count))
                {
                    continue;
                }
            }
            else
            {
                Loot iLoot = loot.GetComponent<Loot>();
                if (iLoot != null)
                {
                    bool canCollect = inventory.CanCollect(iLoot.item, iLoot.data, iLoot.count);
                    // Item loot stays eligible even when the inventory is full, as long as this
                    // object can consume some of it.
                    if (!canCollect && iLoot.GetConsumeCount(gameObject) == 0)
                    {
                        continue;
                    }
                }
                else
                {
                    Arrow arrow = loot.GetComponent<Arrow>();
                    if (arrow != null && !inventory.CanCollect(arrow.name, 0, arrow.count))
                    {
                        continue;
                    }
                }
            }

            Vector3 directionToTarget = loot.transform.position - position;

            float dSqrToTarget = directionToTarget.sqrMagnitude;

            if (dSqrToTarget < closesetDistanceSqr || bestTarget == null)
            {
                bestTarget = loot;
                closesetDistanceSqr = dSqrToTarget;
            }
        }

        return bestTarget;
    }
}
