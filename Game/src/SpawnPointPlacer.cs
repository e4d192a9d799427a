/*
 * Places a spawn marker two cells high and registers it as a named spawn point. HitBlocks adds a
 * rule to the base aim check: the cell above the chosen spot must be air or fast-replace.
 * PlaceBlock writes the equipped block there and a second copy above it with bit 8 set in its
 * data. It then names the point by the next count, adds it to the world and shows the name through
 * the bed locator.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;
using com.quavarex.i18n;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;


public class SpawnPointPlacer : Placer
{
    public BedLocator bedLocator;

	protected override void HitBlocks(Vector3 pos, Vector3 dir)
	{
		base.HitBlocks(pos, dir);
		if (canPlace)
		{
			IWorld world = terrain.world;
			Block above = world[selected.X, selected.Y + 1, selected.Z];
			// The upper half is written without any further check, so without this test it would
			// overwrite a solid block above.
			if (!above.type.air && !above.type.fastReplace)
			{
				CanPlace(false);
				return;
			}
		}
	}

    protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
    {
        Block block = TakeEquippedBlock();

        // Setting bit 8 marks the upper half and keeps the low bits, so data 2 becomes 10.
        Block header = new Block(block.id, (byte)(block.data | 8));
        world[placePos.X, placePos.Y, placePos.Z] = block;
        world[placePos.X, placePos.Y + 1, placePos.Z] = header;

        List<SpawnPoint> spawnPointList;
        spawnPointList = world.GetSpawnPoints();
        // Numbers the point one past the current list length, so three existing points make the
        // new one number 4.
        int positionCount = spawnPointList.Count + 1;

        // The localized item name for Teleporter comes before the number.
        string spawnName = T.ItemNames("Teleporter") + " " + positionCount;
        SpawnPoint spawnPoint = new SpawnPoint(placePos, spawnName);
        world.AddSpawnPoint(spawnPoint);

		bedLocator.ShowBedName(spawnPoint);
        bedLocator.Start();
    }
}
