/*
 * Places a summoned creature instead of a block, reusing the Placer aiming flow. While a spawn is
 * under way or a revive is pending, Placing does nothing. With a creature present it hands over to
 * the summoner's use button, and otherwise it uses the base placing. After a press ends within the
 * selector time, AttemptPlace tries the aimed block. Failing that, it spawns at full reach along
 * the last ray, retrying with one extra unit of reach first when that spot is solid or liquid.
 * PlaceBlock refuses a spot whose head room the player's own body would block.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;



public class SpawnPlacer : Placer
{
    public Summoner summoner;

    public override void OnEnable()
    {
        base.OnEnable();

        // An inspector-assigned summoner is kept; one is looked up on this object only when none
        // is set.
        summoner = summoner ?? GetComponent<Summoner>();
    }

    protected override void Placing()
    {
		if(Summoner.isSpawning)
		{
			return;
		}
		// With summoner.prefab set, use goes to the summoner's use button one frame later instead
		// of placing another creature.
		if(summoner.prefab != null)
		{
			StartCoroutine(Unsummon());
		}
		else if(summoner.canRevive)
		{
			return;
		}
		else
		{
			base.Placing();
		}
    }

	private IEnumerator Unsummon()
	{

		yield return new WaitForEndOfFrame();
		// Skipped if a new press has started by then or the summoner is dead.
		if(!isUsing && !summoner.isDead)
		{
			summoner.UseButton();
		}
	}

    protected override IEnumerator AttemptPlace()
    {
        yield return new WaitForEndOfFrame();

        if (!isUsing)
        {
            // no longer pressing the hand
            if (Time.time - pressStart > selectorTimer)
                yield break;

            // Place succeeds only when the ray hits a usable block; otherwise the creature goes to
            // a point reach units along the last ray from the player.
            if (!Place())
            {
                Transform playerTransform = GameObject.FindWithTag("Player").transform;

                // With reach 4 and a level ray along +x, the point lies four units ahead of the
                // player's position.
                Vector3 pos = playerTransform.position + lastRay.direction * reach;
                if (terrain.world[Mathf.FloorToInt(pos.x), Mathf.FloorToInt(pos.y), Mathf.FloorToInt(pos.z)].IsSolid ||
                    terrain.world[Mathf.FloorToInt(pos.x), Mathf.FloorToInt(pos.y), Mathf.FloorToInt(pos.z)].IsLiquid)
                {
                    // Colliding when placing spawn
                    reach += 1;
                    // With one more unit of reach the ray may hit a block; if it still does not,
                    // the spawn uses pos, which was computed with the shorter reach.
                    if (!Place())
                        Spawn(pos, playerTransform.rotation);
                    // Restores reach, so the extra unit applies to this attempt only.
                    reach -= 1;
                }
                else
                {
                    Spawn(pos, playerTransform.rotation);
                }
            }
        }

        // Hides the placement preview and clears the press flag for every path that gets this far.
        if (renderer != null)
            renderer.enabled = false;

        isUsing = false;
    }

	private bool Place()
	{
		HitBlocks(lastRay.origin, lastRay.direction);
		// A visible preview counts as a valid spot even when canPlace is false.
		if (canPlace || (renderer != null && renderer.enabled))
		{
			PlaceBlock();
			return true;
		}
		return false;
	}

    void Spawn(Vector3 pos, Quaternion rot)
    {
        // Runs on the MasterDatabase instance rather than this component; the height becomes the
        // floor of the point plus 1.5, for example y 7.8 gives 8.5.
        MasterDatabase.instance.StartCoroutine(summoner.Spawn(
			new Vector3(pos.x, Mathf.Floor(pos.y) + 1.5f, pos.z), rot));
    }

    protected override void PlaceBlock()
    {
        Vector3i target = selected;
        IWorld world = terrain.world;
        AABBCharacterController c = player.GetComponent<AABBCharacterController>();
        Bounds bounds = c.GetBounds();
        Vector3 cPosition = player.transform.position;

        // check that we are not trying to spawn in our own head, once for each corner
        Vector3 temp;
        // Only a target cell that overlaps the player's bounds needs more checks, and an overlap
        // at a different floor level from the player's feet rejects the spot outright.
        if (bounds.IntersectVoxel(target, out temp))
        {
            int floorY = Mathf.FloorToInt(cPosition.y);
            if (floorY == target.Y) // only do checks if we are actually inside it
            {
                // The cell two above the target is tested, along with its neighbours on the sides
                // the player leans into.
                int headY = target.Y + 2;
                if (world[target.X,headY,target.Z].IsSolid)
                    return;

                // if the player is partially in the adjacent blocks, we want to check those spaces too for solidity
                Vector2 camDelta = new Vector2(cPosition.x - (target.X + 0.5f), cPosition.z - (target.Z + 0.5f));
                // The margin is how far the player's centre can move from the cell centre before
                // the body crosses into a neighbour: a radius of 0.3 gives 0.2, so an x offset of
                // 0.35 also tests the cell at x + 1.
                Vector2 bounds2 = new Vector2(0.5f - c.eRadius.x, 0.5f - c.eRadius.z);
                int xOffset = camDelta.x > bounds2.x ? 1 : (camDelta.x < -bounds2.x ? -1 : 0);
                if (world[target.X + xOffset, headY, target.Z].IsSolid)
                    return;
                int zOffset = camDelta.y > bounds2.y ? 1 : (camDelta.y < -bounds2.y ? -1 : 0);
                if (world[target.X, headY, target.Z + zOffset].IsSolid)
                    return;

                // The diagonal cell is checked too, because the body can overlap both neighbours
                // at once.
                if (world[target.X + xOffset, headY, target.Z + zOffset].IsSolid)
                    return;
            }
            else
            {
                return;
            }
        }

        if (handTool != null)
            handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver);
			

        // The creature spawns at the centre of the target cell and faces the player's direction.
        MasterDatabase.instance.StartCoroutine(
            summoner.Spawn(new Vector3(target.X + 0.5f, target.Y + 0.5f, target.Z + 0.5f), player.transform.rotation));
    }

    protected override bool RayCanHit(Block block)
    {
	    // While swimming, a scoopable block stops the aim ray only if it is also diggable and not
	    // fast-replace; otherwise the ray passes through it.
	    if (player.GetComponent<CharacterMotor>().swimming.swimming)
	    {
		    return block.type.diggable && !block.type.fastReplace;
	    }
	    else
	    {
		    return (block.type.diggable && !block.type.fastReplace) || block.type.scoopable;
	    }
    }
}
