// The game scene (Game and GameMobile: one builder, the code's MOBILE flag picks which name is
// loaded). Its prefabs are in GamePrefabs.cs. The board fills the camera's 19.2 x 10.8 units: the
// Idea offer on top, the region and the event in the middle, the hand at the bottom, the decks at the
// sides, the counters and buttons in the gaps. Click targets do not overlap; the region and the
// resource deck sit nearer the camera (z -1) than a card being dragged (z 0).
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace Host
{
	public static partial class GameScene
	{
		public static void Register()
		{
			EngineHost.RegisterScene("Game", Board);
			EngineHost.RegisterScene("GameMobile", Board);
			RegisterPrefabs();
		}

		static void Board()
		{
			GameObject cam = Build.Camera();
			cam.AddComponent<Bloom>();
			cam.AddComponent<VignetteAndChromaticAberration>();
			cam.AddComponent<AnimateBloom>();
			cam.AddComponent<VignetteManager>();
			cam.AddComponent<PostProcessWithQualitySettings>();
			cam.AddComponent<EnableCameraDepthInForward>();
			// The damage flash has a camera of its own: iTween's oncomplete messages ("Return",
			// "StartAnimate") reach every script of an object, so beside AnimateBloom each would
			// restart the other's tweens, twice as many every loop.
			GameObject overlay = Build.Obj("Overlay Camera", cam.transform);
			overlay.AddComponent<Camera>();
			overlay.AddComponent<ScreenOverlay>();
			overlay.AddComponent<AnimateOverlay>();

			Build.Sound();
			GameObject nappe = Build.Obj("SND_FrostNappe");
			nappe.AddComponent<AudioSource>();
			nappe.AddComponent<SND_FrostNappe>();
			// The scripts below wake in this order: the language and a saved game's globals
			// (ScenarioManager) come before the decks that read them, the resource deck before the
			// player deck that takes its starting cards from it.
			Build.Obj("Language").AddComponent<Language>();
			Build.Obj("EventManager").AddComponent<EventManager>();
			Build.Obj("SteamHandler").AddComponent<SteamHandler>();
			Build.Obj("SaveManager").AddComponent<SaveManager>();
			// The unlock level and, with --cheat, the win on C.
			Build.Obj("Metagame").AddComponent<Metagame>();
			Build.Obj("TutorialManager").AddComponent<TutorialManager>();
			Build.Obj("ScenarioManager").AddComponent<ScenarioManager>();
			GameObject manager = Build.Obj("GAME MANAGER");
			manager.AddComponent<ClicToPlay>();
			manager.AddComponent<MANAGER>();

			Decks();
			Build.Obj("Hand", null, -0.3f, -4f).AddComponent<Hand>();
			Counters();
			Buttons();
			Powers();

			Build.Portraits();
			Transform deco = Build.Obj("BGDeco_Bank", null, 0, 0, 5f).transform;
			for (int i = 0; i < 6; i++)
				Build.Obj("deco" + i, deco, -10f + 4f * i, 0).Sprite();
			deco.gameObject.AddComponent<BGDeco_Bank>();
			GameObject cursor = Build.Obj("UseCursor", null, 0, 0, -5f).Sprite();
			Build.Obj("Sphere", cursor.transform).AddComponent<MeshRenderer>();
			cursor.AddComponent<UseCursor>();
			Build.Obj("MoveCamera").AddComponent<MoveCamera>();
			Build.Obj("CacheTutorial", null, 0, 0, -2f).Sprite().GetComponent<SpriteRenderer>().enabled = false;
			Build.Obj("overlay_frost", null, 0, 0, -6f).Sprite();
			Build.Obj("Level1", null, 0, 0, -6.5f).Sprite();
			GameObject night = Build.Obj("NightMode", null, 0, 0, -8f);
			night.AddComponent<MeshRenderer>();
			night.AddComponent<NightMode>();
			Build.MobileZoom();
		}

		/// <summary>The piles (a box each, so they show in ls), the region, the event and the offer.
		/// Every pile shows the plain card back, which takes no clicks.</summary>
		static void Decks()
		{
			Pile<ResourceDeck>("ResourceDeck", -6.8f, -4f, -1f);
			Build.Obj("DrawResource", null, -6.8f, -2.6f, -1f).Box(1.4f, 0.4f).AddComponent<DrawResource>();
			Pile<ResourcesDiscard>("ResourcesDiscard", -8.6f, -1.65f);
			Pile<PlayerDeck>("PlayerDeck", -8.6f, -4f);
			// Its box reaches in front of the discarded cards, which stack towards the camera.
			GameObject discard = Build.Obj("DiscardPile", null, 5f, -4f);
			BoxCollider box = discard.AddComponent<BoxCollider>();
			box.center = new Vector3(0, 0, -2f);
			box.size = new Vector3(1.6f, 2.4f, 4.2f);
			discard.AddComponent<DiscardPile>();
			Pile<ActionDeck>("ActionDeck", -6.8f, 4f);
			Pile<ActionDiscard>("ActionDiscard", -8.6f, 4f);
			GameObject offer = Build.Obj("ActionOffer", null, -4.6f, 4f);
			Build.Obj("ACTION OFFER", offer.transform);
			offer.AddComponent<ActionOffer>();
			Build.Obj("RememberedAction", null, 5.6f, 4f).AddComponent<RememberedAction>();

			Pile<PlaceDiscard>("PlaceDiscard", -8.3f, 0.5f, 0, true);
			Pile<PlaceDeck>("PlaceDeck", -5.7f, 0.5f, 0, true);
			// The locked cards themselves take the clicks.
			Build.Obj("PlaceLockedResources", null, -3.3f, 0.5f).AddComponent<PlaceLockedResources>();
			Build.Obj("CurrentPlace", null, -0.5f, 0.5f, -1f).AddComponent<CurrentPlace>();
			Build.Obj("CurrentEvent", null, 2.5f, 0.5f, -1f).AddComponent<CurrentEvent>();
			Pile<EventDeck>("EventDeck", 5.2f, 0.5f, 0, true);
			Pile<EventDiscard>("EventDiscard", 8.3f, 0.5f, 0, true);
		}

		static T Pile<T>(string name, float x, float y, float z = 0, bool land = false) where T : Deck
		{
			GameObject go = Build.Obj(name, null, x, y, z).Box(land ? 2.6f : 1.4f, land ? 1.8f : 2.2f);
			T deck = go.AddComponent<T>();
			deck.CardObject = Resources.Load<GameObject>("CardBacks/Cardback");
			return deck;
		}

		/// <summary>Frost, health, temperature, objectives, stock and the texts.</summary>
		static void Counters()
		{
			Transform frost = Build.Obj("Frost", null, 8.3f, 4f).transform;
			Build.Obj("frostRound", frost).Sprite();
			Gribouille scribble = Build.Obj("FX", frost, 0, 0, -0.1f).Sprite().AddComponent<Gribouille>();
			scribble.Time = -1f;
			scribble.Active = false;
			scribble.Shake = new Vector3(0.05f, 0.05f, 0);
			Glow(frost);
			frost.gameObject.AddComponent<Frost>();

			GameObject health = Build.Obj("Health", null, 8.3f, 2.2f).Sprite().Box(1.2f, 1f);
			Build.Text("HP", string.Empty, health.transform, 0, 0, -0.05f);
			Glow(health.transform);
			health.AddComponent<Health>();

			Transform temp = Build.Obj("TemperatureManager", null, 2.5f, -1.6f).transform;
			Transform jauge = Build.Obj("jauge", temp).Sprite().transform;
			Build.Text("dcount", string.Empty, jauge, 2.4f, 0, -0.1f);
			temp.gameObject.AddComponent<TemperatureManager>();

			// The two goal cards are children of the deck: very easy games remove it with them.
			Transform objectives = Build.Obj("ObjectiveDeck", null, 6.4f, -1.6f).transform;
			for (int i = 1; i <= 2; i++)
			{
				GameObject card = Build.Obj("OBJ" + i, objectives, i == 1 ? -0.7f : 0.7f, 0).Sprite().Box(1.1f, 1.3f);
				Build.Text("title", string.Empty, card.transform, 0, 0.4f, -0.05f);
				Build.Text("count", string.Empty, card.transform, 0, -0.3f, -0.05f);
				card.AddComponent<ObjectiveCard>();
				// A touch on a goal zooms it (mobile).
				card.AddComponent<Zoomable>().LeftClickZoom = true;
			}
			Build.Text("ObjCount", string.Empty, objectives, 2f, 0.5f);
			objectives.gameObject.AddComponent<ObjectiveDeck>();
			// A scenario's goal card (ScenarioManager fills it).
			GameObject baseObjo = Build.Obj("baseObjo", null, 8.6f, -2.2f).Sprite().Box(1.8f, 0.7f);
			Build.Loc("title", string.Empty, baseObjo.transform, 0, 0, -0.05f);

			Transform stock = Build.Obj("Stock", null, -3.3f, -1.6f).transform;
			string[] letters = { "P", "M", "S", "F" };
			for (int i = 0; i < letters.Length; i++)
				Build.Text(letters[i], string.Empty, stock, -0.9f + 0.6f * i, 0);
			stock.gameObject.AddComponent<Stock>();
			Transform pets = Build.Obj("PetCount", null, -7.4f, -5.25f).transform;
			Build.Text("pet", string.Empty, pets);
			pets.gameObject.AddComponent<PetCount>();

			Build.Text("DayText", string.Empty, null, -2.5f, 5.25f).AddComponent<DayText>();
			Build.Text("PLACES_LEFT", string.Empty, null, 1.5f, 5.25f);
			Build.Text("DistanceText", string.Empty, null, 5.5f, 5.25f).AddComponent<DistanceText>();
			Build.Text("pdeckcount", string.Empty, null, -8.6f, -5.25f);
		}

		static void Buttons()
		{
			GameButton<EndTurnButton>("EndTurnButton", "ENDTURN", 8.4f, -3.3f);
			GameButton<RestButton>("RestButton", "REST", 8.4f, -4.2f);
			GameButton<TravelButton>("TravelButton", "TRAVEL", -0.5f, -1.3f);
			Build.Text("OptionsButton", "?", null, 9.3f, 5.1f, -0.5f).Box(0.5f, 0.5f).AddComponent<OptionsButton>();
		}

		static void GameButton<T>(string name, string locId, float x, float y) where T : Button
		{
			GameObject go = Build.Loc(name, locId, null, x, y).Box(2f, 0.6f);
			Glow(go.transform);
			go.AddComponent<T>();
		}

		/// <summary>The chosen character's two powers (CharacterManager fills them): a cost and an
		/// effect icon each.</summary>
		static void Powers()
		{
			Transform chara = Build.Obj("CharacterManager", null, -5.9f, -1.6f).transform;
			for (int i = 1; i <= 2; i++)
			{
				GameObject power = Build.Obj("Power" + i, chara, i == 1 ? -0.7f : 0.7f, 0).Sprite().Box(1.2f, 0.8f);
				Build.Obj("cost", power.transform, -0.3f, 0, -0.05f).Sprite();
				Slot("effect", power.transform, 0.3f, 0);
				Glow(power.transform);
				power.AddComponent<CharacterPower>();
			}
			chara.gameObject.AddComponent<CharacterManager>();
		}

		/// <summary>An icon slot: its sprite and the "count" text beside it.</summary>
		static void Slot(string name, Transform parent, float x, float y)
		{
			GameObject slot = Build.Obj(name, parent, x, y, -0.02f).Sprite();
			Build.Text("count", string.Empty, slot.transform, 0.15f, -0.15f, -0.01f);
		}

		/// <summary>The highlight of a BaseCard, on a child (on mobile it removes itself).</summary>
		static void Glow(Transform parent)
		{
			Build.Obj("glow", parent, 0, 0, 0.01f).Sprite().AddComponent<AnimateGlow>();
		}
	}
}
