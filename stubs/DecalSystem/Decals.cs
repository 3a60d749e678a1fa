// Stand-in for the decal system (Edelweiss.DecalSystem): the base types only, no projection or meshes.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjectorComponent : MonoBehaviour {
	}

	public class SkinnedDecalProjectorComponent : MonoBehaviour {
	}

	public class DecalProjectorGroup {
	}

	public class SkinnedDecalProjectorGroup {
	}

	public class DecalsMeshRenderer : MonoBehaviour {
	}

	public class SkinnedDecalsMeshRenderer : MonoBehaviour {
	}

	public class Decals : MonoBehaviour {
		// Makes a renderer object through the overridable method.
		public DecalsMeshRenderer CreateDecalsMeshRenderer () {
			return AddDecalsMeshRendererComponentToGameObject(new GameObject(name + " Renderer"));
		}

		protected virtual DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject (GameObject a_GameObject) {
			return a_GameObject.AddComponent<DecalsMeshRenderer>();
		}
	}

	public class SkinnedDecals : MonoBehaviour {
		public SkinnedDecalsMeshRenderer CreateSkinnedDecalsMeshRenderer () {
			return AddSkinnedDecalsMeshRendererComponentToGameObject(new GameObject(name + " Renderer"));
		}

		protected virtual SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject (GameObject a_GameObject) {
			return a_GameObject.AddComponent<SkinnedDecalsMeshRenderer>();
		}
	}
}
