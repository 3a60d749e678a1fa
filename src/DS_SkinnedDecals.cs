/*
 * Overrides the renderer factory so that every skinned decals mesh renderer added is a
 * DS_SkinnedDecalsMeshRenderer.
 */
using UnityEngine;

using Edelweiss.DecalSystem;

public class DS_SkinnedDecals : SkinnedDecals
{
	protected override SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject( GameObject a_GameObject )
	{
		return a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>();
	}
}
