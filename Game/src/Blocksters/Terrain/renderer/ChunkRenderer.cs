// Stand-in for the chunk mesh builder: the renderer is not rebuilt, so a chunk renders to no
// geometry (null when it holds only air, an empty MeshParams otherwise).
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Blocksters.Terrain.renderer
{
	public class MeshParams
	{
	}

	public interface IChunkRenderer
	{
		MeshParams Render(Chunk chunk);
	}

	public class ChunkRendererRLE3 : IChunkRenderer
	{
		public MeshParams Render(Chunk chunk)
		{
			return chunk.IsEmpty ? null : new MeshParams();
		}
	}

	public static class MeshBuilder
	{
		/// <summary>
		/// Atlas tiles the mesh builder maps Surface.Texture to.
		/// </summary>
		public static Rect[] textureUv;
	}
}
