/*
 * Checks the smaller scripts: ad buttons against the AdmobVNTIS objects, equipping from an
 * InvDatabase, the decal renderer factories, rockets and bullets, the hit effect, the menu car,
 * killing particles and Noise. Each test wires objects by hand, sends the message a click or
 * collision would send, such as OnMouseDown, OnClick or OnCollisionEnter, and then steps the
 * engine and reads state.
 */
using Edelweiss.DecalSystem;
using UnityEngine;
using Xunit;

public class ExtrasTests : SceneTest {
	[Fact]
	public void AdButtonsAskThePlugInForBannerMarginsRulesAndInterstitial () {
		AdmobVNTIS ads = Make("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		AdmobVNTIS_Interstitial interstitial = Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		GameObject show = Make("Show");
		GUIText size = show.AddComponent<GUIText>();
		show.AddComponent<clickToShowBanner>();
		GameObject hide = Make("Hide");
		hide.AddComponent<clickToHideBanner>();
		GameObject margin = Make("Margin");
		margin.AddComponent<clickToShowMargin>();
		GameObject align = Make("Align");
		align.AddComponent<clickToShowMarginAndThenAlign>();
		GameObject rules = Make("Rules");
		rules.AddComponent<clickToShowRules>();
		GameObject load = Make("Load");
		load.AddComponent<clicktoloadinterstitial>();
		Engine.Step();

		show.SendMessage("OnMouseDown");
		Assert.True(ads.bannerShown);
		// 384 by 216 equals 0.3 of the 1280 by 720 the Screen stub reports.
		Assert.Equal("384 216", size.text);
		hide.SendMessage("OnMouseDown");
		Assert.False(ads.bannerShown);
		margin.SendMessage("OnMouseDown");
		Assert.Equal(new[] { 0.3f, 0.3f }, new[] { ads.marginX, ads.marginY });
		rules.SendMessage("OnMouseDown");
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, ads.rules);
		// This button replaces the earlier margins and rules instead of adding to them: margins
		// become 0.1 and 0, and the rules list holds only ALIGN_PARENT_BOTTOM.
		align.SendMessage("OnMouseDown");
		Assert.Equal(new[] { 0.1f, 0f }, new[] { ads.marginX, ads.marginY });
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, ads.rules);
		load.SendMessage("OnMouseDown");
		Assert.Equal(1, interstitial.interstitialsShown);
	}

	/// <summary>
	/// Item 1 is a weapon whose level range is 5 to 5, so any level drawn for it must be 5; item 2
	/// is a shield.
	/// </summary>
	InvDatabase Database () {
		InvDatabase db = Make("Database").AddComponent<InvDatabase>();
		db.items.Add(new InvBaseItem { id = 1, slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 5 });
		db.items.Add(new InvBaseItem { id = 2, slot = InvBaseItem.Slot.Shield });
		return db;
	}

	[Fact]
	public void ItemsAreEquippedAtStartByClickAndIntoTheirSlot () {
		InvDatabase db = Database();
		GameObject player = Make("Player");
		player.AddComponent<EquipItems>().itemIDs = new[] { 1 };
		// After one Step EquipItems has put item 1 at level 5 on an InvEquipment on the player and
		// removed itself.
		Engine.Step();
		InvEquipment equipment = player.GetComponent<InvEquipment>();
		Assert.Same(db.items[0], equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem);
		Assert.Equal(5, equipment.GetItem(InvBaseItem.Slot.Weapon).itemLevel);
		Assert.Null(player.GetComponent<EquipItems>());

		InvEquipment other = Make("Other").AddComponent<InvEquipment>();
		GameObject random = Make("Random");
		random.AddComponent<EquipRandomItem>().equipment = other;
		random.SendMessage("OnClick");
		// The random pick may land in either slot, so only one of the two needs to be filled.
		Assert.True(other.GetItem(InvBaseItem.Slot.Weapon) != null || other.GetItem(InvBaseItem.Slot.Shield) != null);

		UIEquipmentSlot slot = Make("ShieldSlot").AddComponent<UIEquipmentSlot>();
		slot.equipment = equipment;
		slot.slot = InvBaseItem.Slot.Shield;
		InvGameItem shield = new InvGameItem(2, db.items[1]);
		UIItemSlot.draggedItem = shield;
		// Clicking a shield slot while a shield is dragged equips it and clears draggedItem.
		slot.gameObject.SendMessage("OnClick");
		Assert.Same(shield, equipment.GetItem(InvBaseItem.Slot.Shield));
		Assert.Null(UIItemSlot.draggedItem);
	}

	[Fact]
	public void UnknownItemsOnlyWarnAndSlotsRefuseOtherItems () {
		InvDatabase db = Database();
		GameObject player = Make("Player");
		player.AddComponent<EquipItems>().itemIDs = new[] { 99 };
		Engine.Step();
		// An unknown ID only logs this warning; EquipItems still removes itself and nothing is
		// equipped.
		Assert.Contains("Warning: Can't resolve the item ID of 99", Engine.Log);
		Assert.Null(player.GetComponent<EquipItems>());
		InvEquipment equipment = player.GetComponent<InvEquipment>();
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));

		UIEquipmentSlot slot = Make("ShieldSlot").AddComponent<UIEquipmentSlot>();
		slot.slot = InvBaseItem.Slot.Shield;
		InvGameItem sword = new InvGameItem(1, db.items[0]);
		UIItemSlot.draggedItem = sword;
		// With no equipment assigned the click changes nothing; once one is assigned, the sword is
		// still refused because the slot takes shields only, and both slots stay empty.
		slot.gameObject.SendMessage("OnClick");
		Assert.Same(sword, UIItemSlot.draggedItem);
		slot.equipment = equipment;
		slot.gameObject.SendMessage("OnClick");
		Assert.Same(sword, UIItemSlot.draggedItem);
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Shield));
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));
	}

	[Fact]
	public void DecalObjectsMakeTheGamesRenderers () {
		DS_Decals decals = Make("Decals").AddComponent<DS_Decals>();
		Assert.IsType<DS_DecalsMeshRenderer>(decals.CreateDecalsMeshRenderer());
		DS_SkinnedDecals skinned = Make("SkinnedDecals").AddComponent<DS_SkinnedDecals>();
		Assert.IsType<DS_SkinnedDecalsMeshRenderer>(skinned.CreateSkinnedDecalsMeshRenderer());
	}

	[Fact]
	public void RocketsAndBulletsFlyForwardAndExpire () {
		GameObject rocket = Make("Rocket");
		rocket.AddComponent<Rocket>().timeOut = 1f;
		Engine.Run(0.5f);
		// 75 units along z in half a second is 150 units a second; with timeOut 1 the rocket is
		// gone by 1.1 seconds.
		Assert.Equal(75f, rocket.transform.position.z, 1);
		Engine.Run(0.6f);
		Assert.False(rocket);

		GameObject bullet = Make("Bullet");
		bullet.transform.LookAt(new Vector3(1f, 0f, 0f));
		bullet.AddComponent<Bullet>();
		// The bullet faces +x; at half speed it covers 0.4 along x and nothing along z in one
		// second, and is gone 1.1 seconds later.
		Time.timeScale = 0.5f;
		Engine.Run(1f);
		Assert.Equal(0.4f, bullet.transform.position.x, 2);
		Assert.Equal(0f, bullet.transform.position.z, 2);
		Engine.Run(1.1f);
		Assert.False(bullet);
	}

	[Fact]
	public void HitEffectFliesAboveItsTargetAtNormalSpeedOnly () {
		GameObject target = Make("Target", "Untagged", 0f, 50f);
		GameObject effect = Make("Effect");
		effect.AddComponent<EffectMove>();
		effect.SendMessage("MoveEffect", target);
		Time.timeScale = 0.5f;
		// At half speed the effect stays at the origin.
		Engine.Run(0.1f);
		Assert.Equal(0f, effect.transform.position.magnitude);

		Time.timeScale = 1f;
		Engine.Run(0.5f);
		Vector3 end = effect.transform.position;
		// Back at normal speed it ends about 1.9 above a target 50 along z within half a second,
		// and is destroyed on the next Step.
		Assert.InRange(end.y, 1.7f, 2.1f);
		Assert.InRange(end.z, 49.8f, 50.2f);
		Engine.Step();
		Assert.False(effect);
	}

	[Fact]
	public void MenuCarDrivesToItsStop () {
		GameObject car = Make("Car", "Untagged", -10f);
		car.AddComponent<transformCar>().posOne = Make("Stop");
		Engine.Run(0.1f);
		// Six units of the ten are covered in the first 0.1 seconds, and the car sits exactly on
		// its stop at x = 0 by 0.3.
		Assert.Equal(-4f, car.transform.position.x, 3);
		Engine.Run(0.2f);
		Assert.Equal(0f, car.transform.position.x);
	}

	[Fact]
	public void KillingParticlesDestroyWhatTheyTouch () {
		GameObject particles = Make("Particles");
		particles.AddComponent<particleSystem>();
		GameObject debris = Make("Debris");
		particles.SendMessage("OnCollisionEnter", new Collision(debris));
		Engine.Step();
		// The object touched is destroyed and the particle object itself survives.
		Assert.False(debris);
		Assert.True(particles);
	}

	[Fact]
	public void NoiseMovesWithTimeBetweenMinusOneAndOne () {
		Noise noise = new Noise(1f);
		float last = 0f;
		int changes = 0;
		for (int i = 0; i < 100; i++) {
			Engine.Step();
			float value = noise.Update();
			Assert.InRange(value, -1f, 1f);
			if (value != last) changes++;
			last = value;
		}
		// Every one of the 100 steps gives a value different from the last, each within -1 to 1.
		Assert.Equal(100, changes);
		// With timeScale 0 two reads in the same frame agree, so with time stopped the value stops
		// changing.
		Time.timeScale = 0f;
		Engine.Step();
		Assert.Equal(noise.Update(), noise.Update());
	}
}
