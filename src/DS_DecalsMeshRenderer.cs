/*
 * Subclasses DecalsMeshRenderer without adding or overriding any members.
 */
using Edelweiss.DecalSystem;

public class DS_DecalsMeshRenderer : DecalsMeshRenderer
{
}
