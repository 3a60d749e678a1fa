// Replacement for the NGUI inventory example: item types, items, databases, equipment and item slots.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InvBaseItem {
	public enum Slot { None, Weapon, Shield }

	public int id;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem {
	public enum Quality { Broken, Worn, Plain, Fine, Good, Sturdy, Superior, Rare, Exceptional, Epic, Legendary, Mythic }

	public int baseItemID;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem bi) {
		baseItemID = id;
		baseItem = bi;
	}
}

public class InvDatabase : MonoBehaviour {
	// The enabled databases.
	public static readonly List<InvDatabase> list = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable () {
		list.Add(this);
	}

	void OnDisable () {
		list.Remove(this);
	}

	public static InvBaseItem FindByID (int id) {
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour {
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> equipped = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	// Puts the item in its base item's slot and hands back what was there.
	public InvGameItem Equip (InvGameItem item) {
		return Replace(item.baseItem.slot, item);
	}

	// Swaps only when the item fits the slot; else the item is handed back.
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item) {
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem previous = GetItem(slot);
		equipped[slot] = item;
		return previous;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot) {
		InvGameItem item;
		equipped.TryGetValue(slot, out item);
		return item;
	}
}

public abstract class UIItemSlot : MonoBehaviour {
	// The item the player carries.
	public static InvGameItem draggedItem;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	// A click swaps the carried item with the slot's.
	void OnClick () {
		draggedItem = Replace(draggedItem);
	}
}
