using UnityEngine;

/// <summary>
/// Example script showing how to make a custom equipment slot that can only take a shield piece.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the item from the equipment that matches the specified slot.
	/// </summary>

	protected override InvGameItem observedItem
	{
		get
		{
			// With no equipment assigned, the slot shows as empty.
			return equipment != null ? equipment.GetItem(slot) : null;
		}
	}

	/// <summary>
	/// Equipment can only replace the item if the slot is right, and only with an item of appropriate type.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment assigned, the offered item is handed back unchanged, so nothing is
		// equipped.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
