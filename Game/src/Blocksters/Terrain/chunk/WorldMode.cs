namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// The game mode of a world. Callers spell some modes more than one way; each spelling is a
	/// name for the same value (Normal and QUESTING are the Story mode).
	/// </summary>
	public enum WorldMode : byte
	{
		Story,
		Survival,
		Creative,
		Hardcore,
		MultiPlayer,
		Adventure,
		Challenge,
		Classic,
		Configurator,
		Earth,
		Edit,
		ELF,
		EPIC,
		Fantasy,
		Lava,
		OneBlock,
		Pixel,
		Sandbox,
		Space,
		SuperFlat,
		Underwater,
		Water,
		WildCraft,

		Normal = Story,
		QUESTING = Story,
		SURVIVAL = Survival,
		CREATIVE = Creative,
		HardCore = Hardcore,
		HARDCORE = Hardcore,
		Hard = Hardcore
	}
}
