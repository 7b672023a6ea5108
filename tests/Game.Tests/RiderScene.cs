/*
 * Builds, under one UI Root, the named objects that the rider, fever and totem components search
 * for. It also registers the rider, explosion and fever-coin prefabs with Resources, so
 * Resources.Load returns them. Rider assembles one prefab from its components, effect slots and
 * sprite children. Spawn clones a registered prefab into the riders' panel. Each test makes its
 * own RiderScene and then spawns and taps riders in it.
 */
using UnityEngine;
using static GameTest;

/// <summary>
/// The "Game" scene parts the riders, taps, fever and totems look up by name, and the prefabs they
/// load, built and registered as the engine's asset database would hold them.
/// </summary>
public class RiderScene
{
	public GameObject root, ship, background, feverObject, itemPanel, buffPanel, totemObject, riders;
	public AddForce addForce;
	public UILabel clock, gold, getGold;
	public Fever_count fever;
	public TotemManage totems;

	public RiderScene()
	{
		root = Make("UI Root");
		// 1024 UI units span 2 world units on each axis.
		root.transform.localScale = new Vector3(2f / 1024f, 2f / 1024f, 2f / 1024f);
		ship = Make("carrige_object(add force)", root);
		addForce = ship.AddComponent<AddForce>();
		// Disabled so its own updates do not run; tests write the clock label text themselves.
		addForce.enabled = false;
		clock = Make("time", root).AddComponent<UILabel>();
		clock.text = "00";
		addForce.time = clock;
		addForce.buff_angry_image = Make("buff_angry", root, false);
		gold = Make("money_label", root).AddComponent<UILabel>();
		getGold = Make("get_money_label", root).AddComponent<UILabel>();
		getGold.gameObject.AddComponent<Animator>();

		itemPanel = Make("Item_panel", root);
		Item_Manager items = itemPanel.AddComponent<Item_Manager>();
		items.boom_gd_count_label = Make("boom_count", itemPanel).AddComponent<UILabel>();
		items.dbuff_gd_count_label = Make("dbuff_count", itemPanel).AddComponent<UILabel>();

		background = Make("background_panel", root);
		feverObject = Make("fever_0_to_10", Make("FEVER!!", background), false);
		// Ten inactive markers named 1 to 10 exist before Fever_count is added; the tap test
		// expects marker 1 to light after one fever step.
		for (int i = 1; i <= 10; i++) Make(i.ToString(), feverObject, false);
		fever = feverObject.AddComponent<Fever_count>();
		fever.fever_back = Make("fever_back", root, false);
		// Activated only after fever_back is assigned.
		feverObject.SetActive(true);
		Make("fever_point", Make("TouchPanel", root));

		buffPanel = Make("Buff_Effect_panel", root);
		foreach (string effect in new[] { "reverse", "reverse_shield", "blind_shield" }) Make(effect, buffPanel, false);

		riders = Make("Gold_get_object", root);
		totemObject = Make("Totem_Object", riders);
		totems = totemObject.AddComponent<TotemManage>();
		// The three totem images start hidden under the root.
		totems.reverseImageObj = Make("reverse_image", root, false);
		totems.blindImageObj = Make("blind_image", root, false);
		totems.goldDoubleImageObj = Make("gold_image", root, false);

		Resources.Register("Prefab/horse", Rider("horse", "man", "horse_body", "horse_leg 1", "horse_leg 2", "horse_leg 3", "horse_leg 4"));
		GameObject miner = Rider("miner", "miner_body", "miner_money", "miner_arm01");
		Make("miner_boomb", miner, false);
		// Rider only makes direct sprite children, so the nested second arm and the inactive bomb
		// are added afterwards.
		Make("miner_arm02", miner.transform.Find("miner_arm01").gameObject).AddComponent<UISprite>();
		Resources.Register("Prefab/miner", miner);
		Resources.Register("Prefab/train", Rider("train"));
		Resources.Register("Prefab/macha", Rider("macha"));
		Resources.Register("Prefab/Explosion", Make("Explosion", null, false));
		GameObject coinHolder = Make("fever_gold_pos", null, false);
		// The fever coin sits one level below the holder that is registered as the prefab.
		Make("fever_gold", coinHolder).AddComponent<Fever_coin_get_gold>();
		Resources.Register("Prefab/fever_gold_pos", coinHolder);
	}

	/// <summary>A rider prefab: mover, tap handler, tap sound, the effects under money_pos, and its sprites.</summary>
	public static GameObject Rider(string name, params string[] sprites)
	{
		GameObject rider = Make(name, null, false);
		rider.AddComponent<Gold_object_move>();
		rider.AddComponent<Gold_object_get_gold>();
		rider.AddComponent<UIPlaySound>().enabled = false;
		GameObject money = Make("money_pos", rider, false);
		foreach (string effect in new[] { "coin", "clock", "dynamite", "touch_effect" }) Make(effect, money, false);
		foreach (string sprite in sprites) Make(sprite, rider).AddComponent<UISprite>();
		return rider;
	}

	/// <summary>A rider as the spawner places it: a live copy under the riders' panel.</summary>
	public GameObject Spawn(string prefab, Vector3 localPosition, bool right, string name = null)
	{
		// Instantiate copies the registered prefab, so each spawn is a separate rider.
		GameObject rider = (GameObject)Object.Instantiate(Resources.Load("Prefab/" + prefab));
		// Renaming lets the horse prefab stand in as another kind, such as timer or macha, for
		// components that read the name.
		if (name != null) rider.name = name;
		// Assigning transform.parent keeps the world scale, which would shrink the local scale
		// under the scaled root; it is reset to 1 two lines down.
		rider.transform.parent = riders.transform;
		rider.transform.localPosition = localPosition;
		rider.transform.localScale = new Vector3(1f, 1f, 1f);
		rider.GetComponent<Gold_object_move>().right = right;
		return rider;
	}
}
