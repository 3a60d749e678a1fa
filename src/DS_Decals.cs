/*
 * Overrides the renderer factory so that every decals mesh renderer added is a
 * DS_DecalsMeshRenderer.
 */
using UnityEngine;

using Edelweiss.DecalSystem;

public class DS_Decals : Decals
{
	protected override DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject( GameObject a_GameObject )
	{
		return a_GameObject.AddComponent<DS_DecalsMeshRenderer>();
	}
}
