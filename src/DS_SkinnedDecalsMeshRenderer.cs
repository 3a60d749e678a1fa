/*
 * Subclasses SkinnedDecalsMeshRenderer without adding or overriding any members.
 */
using Edelweiss.DecalSystem;

public class DS_SkinnedDecalsMeshRenderer : SkinnedDecalsMeshRenderer
{
}
