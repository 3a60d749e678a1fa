using UnityEngine;

/// <summary>
/// This script is here for documentation purposes. It would be used to populate new players with their items on actual game start.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
#if UNITY_FLASH
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();
#else
			InvEquipment eq = GetComponent<InvEquipment>() ?? gameObject.AddComponent<InvEquipment>();
#endif
			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem bt = InvDatabase.FindByID(id);

				if (bt != null)
				{
					InvGameItem item = new InvGameItem(id, bt);
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(bt.minItemLevel, bt.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		Destroy(this);
	}
}
