/*
 * Builds the whole scene in code and takes the window objects out of it as prefabs, so only their
 * copies ever run. Build can be called again. It first puts the static fields back to the values
 * recorded after the first build, then clears the engine and creates each area's objects. Last, it
 * wakes them all at once with Engine.Load.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds in code the objects that the game's scene holds, wires the fields the
/// inspector would, and keeps the windows the scripts instantiate as prefabs. Missing art is a blank Sprite.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Each static field mapped to its value just after the first build's Awake calls; null until
	/// then.
	/// </summary>
	static Dictionary<FieldInfo, object> fresh;

	/// <summary>A new start of the game: an empty scene, the scripts' static state as the program starts, then the objects.</summary>
	public static void Build()
	{
		// Restoring comes before the objects are built, so the Awake calls in Load write their
		// statics over the restored values, as on the first run.
		if (fresh != null)
			foreach (KeyValuePair<FieldInfo, object> field in fresh)
				field.Key.SetValue(null, Copy(field.Value));
		Engine.Clear();

		// Orthographic size 5 and aspect 0.5625 give GlobalScreen a half size of 2.8125 by 5 world
		// units.
		GameObject camera = Obj("camera");
		Camera cam = camera.AddComponent<Camera>();
		cam.orthographicSize = 5f;
		cam.aspect = 0.5625f;
		camera.AddComponent<GlobalScreen>();

		GameObject state = Obj("state");
		state.AddComponent<GlobalState>();
		state.AddComponent<Ads_counter>();
		state.AddComponent<Reward_conditions>();

		Computer();
		Keyboard();
		Tutorial();
		Viruses();
		Boosts();
		Gift();
		Skins();
		Colours();
		Screens();
		Ads();
		Rewards();
		Engine.Load();

		// Taken after Load, so the recorded values include what Awake wrote; const and readonly
		// fields are left out, since they are not set back.
		if (fresh == null)
		{
			fresh = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(Ordi).Assembly.GetTypes())
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly)
						fresh[f] = Copy(f.GetValue(null));
		}
	}

	/// <summary>An array is kept as a copy, so that the game's changes to it stay out of the start state.</summary>
	static object Copy(object value)
	{
		return value is Array a ? a.Clone() : value;
	}

	static void Computer()
	{
		GameObject ordi = Obj("ordi");
		ordi.AddComponent<Ordi>();
		// The seven parts are created first, so they are children 0 to 6, which Ordi.Replace_skin
		// indexes; ip and wifi follow as children 7 and 8.
		for (int i = 0; i < 7; i++)
			Obj("part_" + i, ordi).AddComponent<SpriteRenderer>().sprite = Blank("default_" + i);
		GameObject ip = Obj("ip", ordi);
		ip.AddComponent<Ip_component>().compo = Tile(ip);
		GameObject wifi = Obj("wifi", ordi);
		// Made before Tile adds the label, so wifi_on is child 0, the one Component shows and
		// hides, and it starts hidden; for ip the label itself is child 0.
		Obj("wifi_on", wifi, false);
		wifi.AddComponent<Wifi>().compo = Tile(wifi);
	}

	/// <summary>A tile's display, its label the last child.</summary>
	static Component Tile(GameObject tile)
	{
		Component compo = tile.AddComponent<Component>();
		compo.mytext = Label(tile.name + "_label", tile);
		return compo;
	}

	static void Keyboard()
	{
		GameObject keyboard = Obj("keyboard");
		// Each key gets key_back as child 0 and its label as child 1; a touched key hands its
		// object name to the keyboard_manager on this parent.
		for (int i = 0; i < 28; i++)
		{
			GameObject key = Obj("key_" + i, keyboard);
			key.AddComponent<keyboard_key>();
			Obj("key_back", key).AddComponent<SpriteRenderer>();
			Label("key_label", key);
		}
		keyboard_manager manager = keyboard.AddComponent<keyboard_manager>();
		manager.text = Label("keyboard_text", keyboard);
		manager.code = Label("keyboard_code", keyboard);
		// Sits on the keyboard object itself, so when Continue deactivates its object, the keys
		// and labels go with it.
		manager.manager = keyboard.AddComponent<computer_name_manager>();
	}

	static void Tutorial()
	{
		GameObject tutorial = Obj("tutorial");
		tutorial.AddComponent<Main_tutorial>();
		GameObject prompt = Obj("tutorial_prompt", tutorial, false);
		Label("tutorial_text", prompt, "Defend the computer: touch the viruses");
		// The close button destroys the whole tutorial object, not only the prompt.
		Close("tutorial_close", prompt, tutorial);
	}

	static void Viruses()
	{
		Network_manager network = Obj("network").AddComponent<Network_manager>();
		network.network_list = new[] { Blank("network_0"), Blank("network_1"), Blank("network_2") };

		GameObject protection = Obj("protection");
		Virus_protection meter = protection.AddComponent<Virus_protection>();
		meter.txt = Label("protection_text", protection);
		meter.txt_view = Label("protection_view", protection);
		meter.boost_txt = Label("boost_text", protection);
		meter.virus = Obj("protection_button", protection);
		meter.virus.AddComponent<Push>();

		// Engine.Copy carries local scale over, so copies of these prefabs keep the 0.4 and 0.3
		// scales.
		GameObject virus = Engine.Prefab(Obj("virus"));
		virus.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
		virus.AddComponent<Virus_attack>();
		GameObject file = Engine.Prefab(Obj("file"));
		file.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
		file.AddComponent<File_manager>();
		GameObject pc = Engine.Prefab(Obj("pc"));
		pc.AddComponent<SpriteRenderer>();
		Pc_controler controler = pc.AddComponent<Pc_controler>();
		// These prefabs lie outside the pc hierarchy, so a copy of pc keeps pointing at the
		// prefabs themselves rather than at copies.
		controler.virus = virus;
		controler.file = file;

		Virus_manager manager = Obj("virus_manager").AddComponent<Virus_manager>();
		manager.pc = pc;
		manager.recip = Obj("pcs");
		manager.net_manager = network;
		manager.protection = meter;
	}

	static void Boosts()
	{
		GameObject x10 = Obj("Overlock");
		x10.AddComponent<Overclock>().text = Label("overlock_text", x10);
		GameObject x100 = Obj("overclock_100");
		x100.AddComponent<Overclock1>().text = Label("overclock_100_text", x100);
	}

	static void Gift()
	{
		GameObject window = Engine.Prefab(Obj("gift_window"));
		window.AddComponent<ScreenOffset>();
		GameObject[] days = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Each day has locked as child 0, unlocked hidden as child 1 and its label as child 2;
			// Engine.Copy clones the changes and speeds arrays, so each copy owns its own.
			days[i] = Obj("day_" + (i + 1), window);
			Obj("locked", days[i]);
			Obj("unlocked", days[i], false);
			Rewarding rewarding = days[i].AddComponent<Rewarding>();
			rewarding.changes = new[] { 1.3f, 0.8f };
			rewarding.speeds = new[] { 10f, 10f };
			days[i].AddComponent<Appear>();
			Day_print print = days[i].AddComponent<Day_print>();
			print.day = i + 1;
			print.text = Label("day_label", days[i], "0");
		}
		// list points inside the window, so in a copy the array is cloned and each entry becomes
		// the copied day.
		window.AddComponent<Gift_manager>().list = days;
		// The deleter is the window itself, so in a copy the button destroys that copy.
		Close("gift_close", window, window);

		GameObject gift = Obj("gift");
		Day_manager manager = gift.AddComponent<Day_manager>();
		manager.text = Label("gift_notif", gift);
		manager.myobj = window;
	}

	static void Skins()
	{
		GameObject shop = Engine.Prefab(Obj("skin_shop"));
		GameObject list = Obj("skin_list", Obj("skin_panel", shop));
		for (int i = 0; i < Skin_manager.skin_number; i++)
		{
			GameObject pack = Obj("pack_" + i, list);
			// Packs stand one unit apart downward: pack 0 at y 0, pack 3 at y -3.
			pack.transform.localPosition = new Vector3(0f, -i, 0f);
			pack.AddComponent<BoxCollider2D>().size = new Vector2(0.9f, 0.9f);
			pack.AddComponent<Paquet_manager>();
			Obj("lock", pack);
			Label("price", pack);
			Obj("skin_sprite", pack, false).AddComponent<SpriteRenderer>().sprite = Blank("skin_" + i);
		}
		list.AddComponent<Skins_sorter>();
		list.AddComponent<BoxCollider2D>().size = new Vector2(1f, 2f * Skin_manager.skin_number);
		Slider_list slider = list.AddComponent<Slider_list>();
		slider.move_vert = true;
		slider.speed = 10f;
		slider.velocity_speed = 5f;
		slider.back_speed = 5f;
		slider.max_y = 8.4f;
		slider.min_y = 0.2f;
		Close("skin_close", shop, shop);

		Obj("skin").AddComponent<Skin_manager>().skins = shop;
	}

	static void Colours()
	{
		GameObject palette = Obj("palette");
		palette.tag = "color_list";
		// Five hues at full saturation and value; hue 0 gives pure red (1, 0, 0), and entry 0, hue
		// 0.33, becomes the windows' colour when Color_list wakes.
		palette.AddComponent<Color_list>().color_set = Array.ConvertAll(new[] { 0.33f, 0.55f, 0f, 0.15f, 0.75f }, h => Color.HSVToRGB(h, 1f, 1f));

		GameObject frame = Obj("window");
		for (int i = 0; i < 4; i++)
			Obj("border_" + i, frame).AddComponent<SpriteRenderer>();
		frame.AddComponent<window>();
		frame.AddComponent<windowColor>();

		GameObject choice = Engine.Prefab(Obj("color_window"));
		Slide_color_manager[] sliders = new Slide_color_manager[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject slider = Obj("slider_" + i, choice);
			// Sliders stand one unit apart, from y 2 for slider 0 down to y -2 for slider 4.
			slider.transform.localPosition = new Vector3(0f, 2f - i, 0f);
			sliders[i] = slider.AddComponent<Slide_color_manager>();
			sliders[i].offset_color = i;
			sliders[i].render = Obj("preview", slider).AddComponent<SpriteRenderer>();
			sliders[i].basic_render = Obj("basic", slider).AddComponent<SpriteRenderer>();
			// The knob is a child of the slider object, which is where ButtonSlider looks for its
			// Slide_color_manager.
			sliders[i].slider = Obj("knob_" + i, slider).AddComponent<ButtonSlider>();
		}
		Valid_color valid = Obj("color_valid", choice).AddComponent<Valid_color>();
		// obj and colors point inside the prefab, so a copy's Valid_color gets the copied root and
		// the copied sliders.
		valid.obj = choice;
		valid.colors = sliders;

		Obj("color_button").AddComponent<OnTouchInstan>().instant = choice;
	}

	static void Screens()
	{
		GameObject bar = Obj("menu");
		string[] names = { "black_main", "network_main", "recherche_main", "craft_main" };
		menu places = bar.AddComponent<menu>();
		for (int i = 0; i < 4; i++)
		{
			Obj(names[i], bar).AddComponent<change>();
			// menu must already hold a pos array of at least four entries; x values of 0.125,
			// 0.375, 0.625 and 0.875 are the centres of four equal quarters.
			places.pos[i] = new Vector2(0.125f + 0.25f * i, 0.95f);
		}
		for (int i = 1; i <= 3; i++)
			Obj("terminal_" + i).AddComponent<terminalTouch>();

		GameObject grid = Obj("grid");
		for (int i = 0; i < 6; i++)
			Obj("cell_" + i, grid).AddComponent<GlobalPlacement>();
		gridage cells = grid.AddComponent<gridage>();
		cells.x = 3;
		cells.y = 2;
		cells.in_x = true;
		cells.in_y = true;

		move mover = Obj("mover").AddComponent<move>();
		mover.dist = 2f;
		mover.speed = 1f;

		GameObject panel = Engine.Prefab(Obj("screen_panel"));
		// offset keeps its default of 0, so ScreenOffset leaves a copy's x unchanged unless offset
		// is set before the copy's Start runs.
		panel.AddComponent<ScreenOffset>();
		Obj("instancer").AddComponent<OnTouchInstan>().instant = panel;

		GameObject toggle = Obj("toggle");
		toggle.AddComponent<TextChange>();
		// A UI Text rather than a GlobalText; Host.Show reads either kind.
		Obj("toggle_text", toggle).AddComponent<Text>();
	}

	static void Ads()
	{
		AdsCreator creator = Obj("ads").AddComponent<AdsCreator>();
		GameObject button = Obj("ad_button");
		GlobalButton look = button.AddComponent<GlobalButton>();
		look.mytext = Label("ad_label", button);
		button.AddComponent<AdsWant>().adscreator = creator;
		creator.advertiser = button.AddComponent<Advertiser>();
		creator.advertiser.mybutton = look;
		// The French and English lists pair up by index; entry 0 is empty in both.
		creator.advertiser.texts_fr = new[] { "", "Regarder une pub\n+2 Ips", "Pas de pub", "Pubs indisponibles", "Chargement des pubs", "Hors ligne" };
		creator.advertiser.texts_en = new[] { "", "Watch an ad\n+2 Ips", "No ad", "Ads unavailable", "Loading ads", "Offline" };
	}

	static void Rewards()
	{
		GameObject like = Obj("like");
		Link_reward_manager reward = like.AddComponent<Link_reward_manager>();
		reward.pref = "like_reward";
		reward.obj = Obj("like_prompt", like, false);
		reward.obj.AddComponent<GlobalText>();

		GameObject share = Obj("share");
		share.AddComponent<OnTouch>();
		share.AddComponent<Share_button>();

		GameObject shop = Obj("shop");
		for (int i = 0; i < 3; i++)
			Obj("offer_" + i, shop).AddComponent<Want_to_shop>();
		shop.AddComponent<BuyItem>();
		GameObject thanks = Obj("thanks");
		thanks.AddComponent<Thanks_buy>().text = Label("thanks_text", thanks);
	}

	/// <summary>A button that unpauses and destroys the deleter.</summary>
	static void Close(string name, GameObject parent, GameObject deleter)
	{
		GameObject button = Obj(name, parent);
		button.AddComponent<OnTouch>();
		button.AddComponent<QuitAndPause>().deleter = deleter;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the active flag. An inactive object keeps itself and its
		// children out of Engine.Walk, so they get no Awake, Start or Update until activated.
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static GlobalText Label(string name, GameObject parent, string text = "")
	{
		GlobalText label = Obj(name, parent).AddComponent<GlobalText>();
		label.Set(text);
		return label;
	}

	static Sprite Blank(string name)
	{
		return new Sprite { name = name };
	}
}
