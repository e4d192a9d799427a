/*
 * Unlocks storage rows as player or pet level rises, and shows the level each still-locked row
 * needs. Init binds either a player Experience or a PetExperience with its storage, subscribes the
 * matching level-up handler and runs one check right away. Each check walks storageRows and
 * unlocks a fixed number of slots for every row that qualifies. Refresh sets each row's
 * requirement label from storage.unlocked.
 */
using System;
using com.quavarex.i18n;
using UnityEngine;

public class StorageLockedRows : MonoBehaviour
{
    public InventoryStorage storage;

    public Experience xp;
    public PetExperience petXp;

    public StorageRow[] storageRows;

    #region MonoBehaviours
    public void Init(Experience xp)
    {
        this.xp = xp;

        if (xp != null)
        {
            // Removing before adding keeps repeated Init calls from subscribing the handler twice.
            xp.LvlUpAction -= OnLevelUpPlayer;
            xp.LvlUpAction += OnLevelUpPlayer;
        }

        OnLevelUpPlayer();
    }

    public void Init(PetExperience petXp, InventoryStorage storage)
    {
        this.petXp = petXp;
        this.storage = storage;

        if (petXp != null)
        {
            petXp.OnLevelUp -= OnLevelUpPet;
            petXp.OnLevelUp += OnLevelUpPet;
        }

        OnLevelUpPet();
    }
    #endregion MonoBehaviours

    void OnEnable()
    {
        Refresh();
    }

    public void Refresh()
    {
        foreach (StorageRow row in storageRows)
        {
            GameObject levelRow = row.levelRow;
            UILabel levelLabel = row.levelLabel;

            if (levelLabel != null)
            {
                // A row counts as locked while unlocked is at or below its unlockSize, so unlocked
                // 20 with unlockSize 20 still shows the requirement.
                bool showLevelReq = (storage.unlocked <= row.unlockSize);
                if (showLevelReq)
                {
                    //Set label to display level needed to unlock slots
                    levelLabel.text = T.Achievements("Reach Level {0}.", row.unlockLevel + 1);
                }

                // The levelRow toggles only for rows that have a label; rows without one are left
                // as they are.
                levelRow.SetActive(showLevelReq);
            }
        }
    }

    public void OnLevelUpPlayer()
    {
        CheckUnlock(xp);
    }

    public void OnLevelUpPet()
    {
        CheckUnlock(petXp, storage);
    }

    private void UnlockSlots(InventoryStorage storage, int count)
    {
        storage.Unlock(count);
    }

    /// <summary>
    /// Uses the storage field, which the player Init does not set, so it must come from the
    /// inspector. storage.unlocked is read again for each row, so earlier unlocks in the same pass
    /// count: with unlocked 10 and rows of unlockSize 10 and 15 both reached, the first adds 5 to
    /// make 15, and the second then qualifies (15 &lt;= 15) and adds 5 more.
    /// </summary>
    public void CheckUnlock(Experience xp)
    {
        foreach (StorageRow row in storageRows)
        {
            if (xp != null && xp.curLvl >= row.unlockLevel && storage.unlocked <= row.unlockSize)
            {
                UnlockSlots(storage, 5); //unlocks a row
            }
        }
    }

    public void CheckUnlock(PetExperience xp, InventoryStorage storage)
    {
        foreach (StorageRow row in storageRows)
        {
            // A null pet experience skips the level check, so any row at or below its size
            // unlocks; pet rows add 4 slots rather than 5.
            if (xp == null || (xp != null && xp.curLvl >= row.unlockLevel))
            {
                if (storage.unlocked <= row.unlockSize)
                {
                    UnlockSlots(storage, 4); //unlocks a row
                }
            }
        }
    }

    [Serializable]
    public class StorageRow
    {
        public GameObject row;
        public int unlockSize;
        public GameObject levelRow;
        public UILabel levelLabel;
        public int unlockLevel;
    }
}
