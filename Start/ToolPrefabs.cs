// The prefabs of the tools and special blocks, made of the game's own components: the objects a
// chunk places in the cell of a block with a model of its own (rails and their shapes, the
// teleporter booth, pipes, trap doors, signs, fences, wall torches), the weapon model a sword swings, and blank effects.
// Missing art is a blank placeholder.
using UnityEngine;

namespace Start
{
	public static partial class Prefabs
	{
		// The block objects, each named after its block type (ChunkLoader.blockObjects).
		public static GameObject [] BlockObjects ()
		{
			GameObject rails = Engine.Prefab ("Rails");
			rails.tag = "Rails";
			Trigger (rails, 0.1f);
			Rails r = rails.AddComponent<Rails> ();
			r.railsDefault = RailModel ("Rails Default", RailsType.Type.RailsDefault);
			r.rails90 = RailModel ("Rails 90", RailsType.Type.Rails90);
			r.railsX = RailModel ("Rails X", RailsType.Type.RailsX);
			r.railsUp = RailModel ("Rails Up", RailsType.Type.RailsUP);
			r.railsSpeedUp = RailModel ("Rails Speed Up", RailsType.Type.RailsSpeedUp);
			RailsSpeedUp booster = r.railsSpeedUp.AddComponent<RailsSpeedUp> ();
			booster.left = Scenes.Obj ("Left", r.railsSpeedUp, false);
			booster.right = Scenes.Obj ("Right", r.railsSpeedUp, false);
			// A junction, set right; clicked, it turns to the left one (RailsType.OnClick, SetLeft).
			r.railsT = RailModel ("Rails T", RailsType.Type.RailsT);
			RailsType t = r.railsT.GetComponent<RailsType> ();
			t.tRailsType = RailsType.TRails.Right;
			t.tRailsLeft = RailModel ("Rails T Left", RailsType.Type.RailsT);

			GameObject teleporter = Engine.Prefab ("Teleporter");
			BoxCollider booth = teleporter.AddComponent<BoxCollider> ();
			booth.size = new Vector3 (0.8f, 1f, 0.8f);
			booth.isTrigger = true;
			teleporter.AddComponent<TeleporterTrigger> ();

			GameObject pipe = Engine.Prefab ("Pipe");
			GameObject segment = Engine.Prefab ("Pipe Segment");
			segment.tag = "Pipe";
			Trigger (segment, 0.1f);
			segment.AddComponent<PipeOrientation> ();
			pipe.AddComponent<Pipe> ().pipe = segment;

			// A sign shows its text; clicked (on a layer Use hits) it opens the sign's dialog.
			GameObject sign = Engine.Prefab ("Sign");
			sign.layer = EventFallthrough.DoorLayer;
			sign.AddComponent<BoxCollider> ().isTrigger = true;
			sign.AddComponent<Sign> ().text = Scenes.Label ("Sign Text", sign);

			// A fence post (the placers refresh the parent of a "Fence" collider) and the planks it
			// adds toward a neighbour: their pivot at the far end, so the plank (a "FencePlank",
			// dug through its parent) runs from post to post.
			GameObject fence = Engine.Prefab ("Fence");
			Trigger (Scenes.Obj ("Fence Post", fence, true, "Fence"), 0.2f);
			GameObject planks = Engine.Prefab ("Fence Planks");
			GameObject plank = Scenes.Obj ("Fence Plank", planks, true, "FencePlank");
			plank.transform.localPosition = new Vector3 (-0.4f, 0f, 0f);
			plank.AddComponent<BoxCollider> ().size = new Vector3 (0.8f, 0.1f, 0.1f);
			plank.GetComponent<BoxCollider> ().isTrigger = true;
			fence.AddComponent<Fence> ().planks = planks;

			// A wall torch with a connector toward each side it can hang on.
			GameObject torch = Engine.Prefab ("Wall Torch");
			torch.tag = "WallTorch";
			Trigger (torch, 0.2f);
			WallTorch wall = torch.AddComponent<WallTorch> ();
			wall.sideConnectorNorth = Scenes.Obj ("Side Connector North", torch, false);
			wall.sideConnectorSouth = Scenes.Obj ("Side Connector South", torch, false);
			wall.sideConnectorWest = Scenes.Obj ("Side Connector West", torch, false);
			wall.sideConnectorEast = Scenes.Obj ("Side Connector East", torch, false);
			wall.topConnector = Scenes.Obj ("Top Connector", torch, false);
			wall.bottomConnector = Scenes.Obj ("Bottom Connector", torch, false);

			return new [] { rails, teleporter, pipe, TrapDoor<TrapDoorWood> ("Trap Door"), TrapDoor<TrapDoorMetal> ("Metal Trap Door"), sign, fence, torch };
		}

		// A shape of track at the bottom of its cell; a junction is clicked (on a layer Use hits) to switch it.
		static GameObject RailModel (string name, RailsType.Type type)
		{
			GameObject go = Engine.Prefab (name);
			if (type == RailsType.Type.RailsT) {
				go.tag = "T_Rails";
				go.layer = 20;
			}
			go.AddComponent<BoxCollider> ().size = new Vector3 (1f, 0.2f, 1f);
			go.GetComponent<BoxCollider> ().isTrigger = true;
			go.AddComponent<AudioSource> ();
			go.AddComponent<Animation> ();
			go.AddComponent<RailsType> ().type = type;
			return go;
		}

		// A trap door: the ladder under it shows the ladder of the block below.
		static GameObject TrapDoor<T> (string name) where T : TrapDoor
		{
			GameObject go = Engine.Prefab (name);
			go.tag = "TrapDoor";
			Trigger (go, 0.4f);
			T door = go.AddComponent<T> ();
			door.parent = go.transform;
			door.woodLadder = Engine.Prefab ("Wood Ladder");
			door.metalLadder = Engine.Prefab ("Metal Ladder");
			return door.gameObject;
		}

		static void Trigger (GameObject go, float radius)
		{
			SphereCollider c = go.AddComponent<SphereCollider> ();
			c.radius = radius;
			c.isTrigger = true;
		}

		// The model a sword tool loads into its hand (AutoLoadResource): it hits what is in front.
		public static GameObject Weapon (string name)
		{
			GameObject go = Engine.Prefab (name);
			WeaponAnimation weapon = go.AddComponent<WeaponAnimation> ();
			weapon.hitPoint = Scenes.Obj ("Hit Point", go).transform;
			weapon.hitPoint.localPosition = new Vector3 (0f, 0f, 1.5f);
			weapon.hitRadius = 1.5f;
			return go;
		}

		// A blank effect (spells, hits, teleports); the soul catcher's beam holds its wave.
		public static GameObject Effect (string name)
		{
			GameObject go = Engine.Prefab (name);
			go.AddComponent<LineWave> ();
			return go;
		}
	}
}
