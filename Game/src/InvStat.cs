using System;

/// <summary>
/// A stat bonus an item gives while equipped. Its key (see GetKey) packs the identifier in bits 0-6
/// and the modifier in bit 7, so Health (31) as Percent is 159.
/// </summary>
[Serializable]
public class InvStat
{
	/// <summary>
	/// The numbers are saved in item stat keys, so never reorder members; all stay below 128.
	/// </summary>
	public enum Identifier : byte
	{
		Health = 31,
		Mana,
		Breath,
		Hunger,
		HealthRegen,
		ManaRegen,
		BreathRegen,
		HungerRegen,
		WaterBreathRegen,
		SpaceBreathRegen,
		Armor,
		Speed,
		FlySpeed,
		SwimSpeed,
		DigSpeed,
		JumpHeight,
		SpaceJumpHeight,
		Gravity,
		SpaceGravity,
		WaterGravity,
		FlyingGravity,
		SpaceFlyingGravity,
		SwordDamage,
		MagicDamage,
		BowDamage,
		BowForce,
		GunDamage,
		LootDistance,
		RedLight,
		GreenLight,
		BlueLight
	}

	/// <summary>
	/// Added uses amount as is; Percent adds amount times the base value.
	/// </summary>
	public enum Modifier : byte
	{
		Added = 0,
		Percent
	}

	public Identifier id;
	public Modifier modifier;
	public float amount;

	public static byte GetKey(Identifier id, Modifier mod)
	{
		return (byte)((byte)id + ((byte)mod * 0x0080));
	}
}
