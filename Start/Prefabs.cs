// The prefabs the game instantiates or loads from Resources, made of the game's own components.
// Missing art is a blank placeholder.
using System;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Start
{
	public static class Prefabs
	{
		public static void Register ()
		{
		}

		// A dropped item: it falls on the terrain and flies to the collector that comes near.
		public static GameObject Drop ()
		{
			GameObject go = Engine.Prefab ("Drop");
			SphereCollider trigger = Scenes.Add<SphereCollider> (go);
			trigger.isTrigger = true;
			trigger.radius = 0.25f;
			Scenes.Add<Rigidbody> (go);
			AABBCharacterController controller = Scenes.Add<AABBCharacterController> (go);
			controller.eRadius = new Vector3 (0.2f, 0.2f, 0.2f);
			Scenes.Add<ItemMotor> (go);
			BlockLoot loot = Scenes.Add<BlockLoot> (go);
			loot.countLabel = Scenes.Label ("Count", go);
			return go;
		}

		// The pieces a broken block flies apart into: a cube of its texture that is gone after a second.
		public static GameObject Particles ()
		{
			GameObject go = Engine.Prefab ("Block Particles");
			// Added first: a destroyed object's scripts are disabled in the order they were added, and this one reads the mesh then.
			ParticlesTexture texture = Scenes.Add<ParticlesTexture> (go);
			texture.materials = new [] { Blank (), Blank (), Blank (), Blank () };
			Scenes.Add<MeshFilter> (go);
			Scenes.Add<MeshRenderer> (go).materials = new [] { Blank () };
			Scenes.Add<DestroyThisTimed> (go).destroyTime = 1;
			return go;
		}

		public static Material Blank () => new Material ((Shader) null);

		// What MOBManagement spawns, by MOBTypes value.
		public static MOBManagement.MobSpec [] MobSpecs ()
		{
			MOBManagement.MobSpec [] specs = new MOBManagement.MobSpec [Enum.GetValues (typeof (MOBTypes)).Length];
			for (int i = 0; i < specs.Length; i++) specs [i] = new MOBManagement.MobSpec ();
			return specs;
		}
	}
}
