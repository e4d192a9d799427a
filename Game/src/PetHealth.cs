/*
 * Extends Health for a pet whose equipment slots set both what it shows and its maximum health.
 * Start subscribes UpdateItemStats to every slot's OnItemChange, and also UpdateEquipmentObjects
 * when any equipment objects are set up. OnDisable removes the same handlers. Health changes are
 * ignored until the storage reports it has loaded, and each loss of health also wears every
 * equipped item by an amount that depends on the world mode.
 */
using UnityEngine;
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;


public class PetHealth : Health {

	[System.Serializable]
	public class EquipmentObjects{
		public string itemName;
		public GameObject gameObject;
	}

	public PetEquipmentStorage equipmentStorage;
	public EquipmentObjects[] equipmentObjects;
	public Dictionary<byte, float> stats = new Dictionary<byte, float>();

	protected override void Awake() {
		InitDamageBar();
	}

	protected override void Start () {
		if(equipmentStorage != null){
			foreach(ItemSlot slot in equipmentStorage.GetSlots()){
				slot.OnItemChange += UpdateItemStats;

				if(equipmentObjects.Length > 0){
					slot.OnItemChange += UpdateEquipmentObjects;
				}
			}
		}

		base.Start();
	}

	protected override void OnDisable() {
		base.OnDisable();
	
		if(equipmentStorage != null){
			foreach(ItemSlot slot in equipmentStorage.GetSlots()){
				slot.OnItemChange -= UpdateItemStats;

				if(equipmentObjects.Length > 0){
					slot.OnItemChange -= UpdateEquipmentObjects;
				}
			}
		}
	}

	public override void AddjustCurrentHealth (float adj){
		// Skips both the health change and the equipment wear while the storage is not yet loaded.
		if(equipmentStorage != null && !equipmentStorage.loaded) return;
		
		base.AddjustCurrentHealth(adj);

		if(adj < 0f){
			float damage;

			// Wear is a small share of the hit, clamped per mode. In normal mode a hit of -300
			// gives -3, so 3 points, and a hit of -20 gives -0.2, clamped to -1. In space a hit of
			// -300 gives -30.
			if(TerrainLoader.Mode == WorldMode.Space)
				damage = Mathf.Clamp(adj * 0.1f, -50, -1);
			else if(TerrainLoader.Mode == WorldMode.Underwater)
				damage = Mathf.Clamp(adj * 0.01f, -25, -1);
			else
				damage = Mathf.Clamp(adj * 0.01f, -10, -1);

			EquipmentDurability(Mathf.CeilToInt(-damage));
		}
	}

	private void EquipmentDurability(int damage){
		if(equipmentStorage != null){
			foreach(ItemSlot slot in equipmentStorage.GetSlots()){
				AdjustDurability(slot.item, damage);
			}
		}
	}

	private void AdjustDurability(InvGameItem item, int damage){
		// Empty slots are skipped, and only items with durability above 1 lose count.
		if(item != null && item.durability > 1){
			item.count -= damage;
		}
	}

	public void UpdateEquipmentObjects(ItemSlot slot){
		foreach(PetHealth.EquipmentObjects equipmentObject in equipmentObjects){
			bool active = false;
			// An object stays active if any slot holds a nonzero count of an item with its name.
			foreach(ItemSlot s in equipmentStorage.GetSlots()){
				active |= s.item != null && s.item.count > 0 && equipmentObject.itemName == s.item.name;
			}
			equipmentObject.gameObject.SetActive(active);
		}
	}
	
	public void UpdateItemStats(ItemSlot slot){

		// The modifier is rebuilt from every equipment slot each time.
		maxHealthModifier = 0f;

		foreach(ItemSlot s in equipmentStorage.GetSlots()){
			if(s.item != null && s.item.count > 0){
				foreach(KeyValuePair<byte, float> stat in s.item.stats){
					byte key = stat.Key;

					// Only stat key 31 is summed into stats and passed on to the modifier.
					if(key == 31){
						if(stats.ContainsKey(key)){
							stats[key] += stat.Value;
						}else{
							stats[key] = stat.Value;
						}

						RefreshStat(key, stat.Value);
					}
				}
			}
		}

		// A smaller modifier can leave current health above the new maximum, so health is lowered
		// before the bars redraw.
		if(curHealth > _maxHealth){
			curHealth = _maxHealth;
		}

		UpdateBars();
	}

	private void RefreshStat(byte key, float value){
		// Keys of 128 and above add a share of maxHealth, and smaller keys add a flat amount.
		if(key >= 128){
			key -= 128;
			maxHealthModifier += maxHealth * value;
		}else{
			maxHealthModifier += value;
		}
	}
}
