/*
 * On click, equips the assigned equipment with a random item from the first database, given a
 * random quality and a level within the item's range. It does nothing when there is no equipment
 * or no item.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		var items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int maxQuality = 12;
		int index = Random.Range(0, items.Count);
		InvBaseItem bt = items[index];

		InvGameItem item = new InvGameItem(index, bt);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		item.itemLevel = NGUITools.RandomRange(bt.minItemLevel, bt.maxItemLevel);
		equipment.Equip(item);
	}
}
