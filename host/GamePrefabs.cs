// The prefabs the game scene's scripts load: the cards, the interfaces of the modes, and a few small
// objects, and the effects. Cards are 1.4 x 2.2 units, regions and events 2.6 x 1.8. Other FX/ and
// Sounds/ paths stay blank placeholders.
using UnityEngine;

namespace Host
{
	public static partial class GameScene
	{
		static void RegisterPrefabs()
		{
			EngineHost.RegisterPrefab("Card", CardPrefab);
			EngineHost.RegisterPrefab("PlaceCard", PlaceCardPrefab);
			foreach (string type in new[] { "trade", "contest", "weather" })
				EngineHost.RegisterPrefab("Events/EventCard_" + type, () => EventCardPrefab("EventCard_" + type));

			EngineHost.RegisterPrefab("Interfaces/Popup", Popup);
			EngineHost.RegisterPrefab("Interfaces/PopupStuck", PopupStuck);
			EngineHost.RegisterPrefab("Interfaces/CheckDeck", CheckDeck);
			EngineHost.RegisterPrefab("Interfaces/ChoseExploInterface", ChoseExplo);
			EngineHost.RegisterPrefab("Interfaces/ExplorationInterface", () => Titled("ExplorationInterface", "subtitle", "exploPlace"));
			EngineHost.RegisterPrefab("Interfaces/PickEffectInterface", () => Titled("PickEffectInterface", "title", "pickeffect"));
			EngineHost.RegisterPrefab("Interfaces/RemoveActionMode", () => Titled("RemoveActionMode", "title", "removeideas"));
			EngineHost.RegisterPrefab("Interfaces/EffectCard", EffectCardPrefab);
			EngineHost.RegisterPrefab("Interfaces/UseResourceMode", UseResource);
			EngineHost.RegisterPrefab("Interfaces/ZoomCard", () => Build.Obj("ZoomCard").Sprite());
			EngineHost.RegisterPrefab("Interfaces/ExplaText", ExplaText);
			EngineHost.RegisterPrefab("Interfaces/tempGrad", () => Build.Obj("tempGrad").Sprite());
			EngineHost.RegisterPrefab("Interfaces/tempBar", () => Build.Obj("tempBar").Sprite());

			EngineHost.RegisterPrefab("payText", () => Titled("payText", "cost", "cost"));
			EngineHost.RegisterPrefab("PayForCard", PayForCard);
			EngineHost.RegisterPrefab("TUTO_FloatingText", TutoText);
			EngineHost.RegisterPrefab("BigObjectiveCard", BigObjectiveCard);
			EngineHost.RegisterPrefab("FootAnim", () => Fx("FootAnim", 2f));
			// "NOTHING" rises and fades (CardEffectManager.ZeroLoot writes the text).
			EngineHost.RegisterPrefab("FX/ZeroLoot", () => { GameObject go = Build.Text("ZeroLoot", string.Empty); go.AddComponent<AppearDisappearDie>(); return go; });
			// A card that goes: a red bar and a scribble, red (blue for a fatigue), over its fading copy.
			EngineHost.RegisterPrefab("FX/RedBar", () => Build.Obj("RedBar").Sprite().AddComponent<RedBarPunch>().gameObject);
			foreach (string colour in new[] { "Red", "Blue" })
				EngineHost.RegisterPrefab("FX/FX_Gribouille" + colour, () => Scribble("FX_Gribouille" + colour));
			// A paid activation's trails, a hit on the event (it fades in) and a heal's glow (none at
			// the lowest quality) end after 1 s.
			EngineHost.RegisterPrefab("FX/FX_Travel", () => { GameObject go = Fx("FX_Travel"); Build.Obj("Trail", go.transform).Sprite(); go.AddComponent<TrailExplosion>(); return go; });
			EngineHost.RegisterPrefab("FX/FX_HIT", () => Fx("FX_HIT").AddComponent<FadeFrom>().gameObject);
			EngineHost.RegisterPrefab("FX/HealFx", () => Fx("HealFx").AddComponent<DestroyOnMinimumQuality>().gameObject);
		}

		/// <summary>A blank sprite that goes after timer seconds.</summary>
		static GameObject Fx(string name, float timer = 1f)
		{
			GameObject go = Build.Obj(name).Sprite();
			go.AddComponent<TimedObject>().Timer = timer;
			return go;
		}

		static GameObject Scribble(string name)
		{
			Gribouille scribble = Build.Obj(name).Sprite().AddComponent<Gribouille>();
			scribble.Shake = new Vector3(0.05f, 0.05f, 0);
			return scribble.gameObject;
		}

		/// <summary>A player card: the name on top, the main effects above ActivationLimit, the
		/// activation cost and effects below it, the buy cost on the right while on offer.</summary>
		static GameObject CardPrefab()
		{
			GameObject root = Build.Obj("Card").Sprite().Box(1.4f, 2.2f);
			root.AddComponent<BoxCollider2D>().size = new Vector2(1.4f, 2.2f);
			Transform t = root.transform;
			Build.Text("Name", string.Empty, t, 0, 0.85f, -0.02f);
			Build.Obj("Image", t, 0, 0.3f, -0.01f).Sprite();
			Slot("effect0", t, -0.3f, -0.15f);
			Slot("effect1", t, 0.3f, -0.15f);
			Build.Obj("ActivationLimit", t, 0, -0.45f);
			Build.Obj("actCostImage", t, -0.45f, -0.75f, -0.02f).Sprite();
			for (int i = 0; i < 3; i++)
				Slot("actEffect" + i, t, -0.05f + 0.3f * i, -0.75f);
			Transform frame = Build.Obj("cadrecost", t, 0.55f, 0.3f, -0.03f).Sprite().transform;
			for (int i = 0; i < 4; i++)
				Build.Obj("cost" + i, frame, 0, 0.45f - 0.3f * i, -0.01f).Sprite();
			Build.Obj("family", t, -0.55f, 0.85f, -0.02f).Sprite();
			Build.Obj("FXWait", t, 0, 0, -0.04f).Sprite().SetActive(false);
			Glow(t);
			root.AddComponent<Card>();
			root.AddComponent<Zoomable>();
			return root;
		}

		static GameObject PlaceCardPrefab()
		{
			GameObject root = Build.Obj("PlaceCard").Sprite().Box(2.6f, 1.8f);
			Transform t = root.transform;
			Build.Text("Name", string.Empty, t, 0, 0.65f, -0.02f);
			Build.Obj("Image", t, 0, 0.1f, -0.01f).Sprite();
			Slot("M", t, -0.8f, -0.55f);
			Slot("P", t, -0.2f, -0.55f);
			Slot("S", t, 0.4f, -0.55f);
			Slot("Special", t, 1f, 0.55f);
			Glow(t);
			root.AddComponent<PlaceCard>();
			root.AddComponent<Zoomable>();
			return root;
		}

		static GameObject EventCardPrefab(string name)
		{
			GameObject root = Build.Obj(name).Sprite().Box(2.6f, 1.8f);
			Transform t = root.transform;
			Build.Text("Name", string.Empty, t, 0, 0.65f, -0.02f);
			Build.Obj("Image", t, 0, 0.1f, -0.01f).Sprite();
			Build.Text("Special", string.Empty, t, 0, -0.7f, -0.02f);
			Slot("Cost0", t, -1f, 0.1f);
			Slot("Cost1", t, -1f, -0.4f);
			Slot("Effect0", t, 1f, 0.1f);
			Slot("Effect1", t, 1f, -0.4f);
			Glow(t);
			root.AddComponent<EventCard>();
			root.AddComponent<Zoomable>();
			return root;
		}

		/// <summary>An interface made of one text in the current language.</summary>
		static GameObject Titled(string name, string child, string locId)
		{
			GameObject root = Build.Obj(name);
			Build.Loc(child, locId, root.transform, 0, 2.2f, -0.1f);
			return root;
		}

		/// <summary>The game-start popup: closing it goes on to the deck check.</summary>
		static GameObject Popup()
		{
			GameObject root = Build.Obj("Popup");
			Transform t = root.transform;
			Build.Backdrop(t, 19.2f, 10.8f);
			Build.Loc("Title", string.Empty, t, 0, 1.8f, -0.1f);
			Build.Loc("Desc", string.Empty, t, 0, 0.6f, -0.1f).AddComponent<LocText>().ManualWidth = 8f;
			Build.Loc("ok", "close", t, 0, -1.8f, -0.1f).Box(2f, 0.6f).AddComponent<LeaveModeButton>().ThenCheckDeck = true;
			return root;
		}

		/// <summary>No survivor left but some locked on the region: "yes" takes them back.</summary>
		static GameObject PopupStuck()
		{
			GameObject root = Build.Obj("PopupStuck");
			Transform t = root.transform;
			Build.Backdrop(t, 19.2f, 10.8f);
			Build.Loc("Desc", "stuck", t, 0, 0.8f, -0.1f).AddComponent<LocText>().ManualWidth = 8f;
			Build.Loc("yes", "yes", t, -1.5f, -1.2f, -0.1f).Box(1.6f, 0.6f).AddComponent<LeaveModeButton>().TakeBackLocked = true;
			Build.Loc("no", "no", t, 1.5f, -1.2f, -0.1f).Box(1.6f, 0.6f).AddComponent<LeaveModeButton>();
			return root;
		}

		/// <summary>The starting deck (CheckDeckMode lays the cards at z -2.2); "ok" clear of the rows.</summary>
		static GameObject CheckDeck()
		{
			GameObject root = Build.Obj("CheckDeck");
			Transform t = root.transform;
			Build.Backdrop(t, 19.2f, 10.8f);
			Build.Loc("title", "checkdeck", t, 0, 3.9f, -0.5f);
			Build.Loc("ok", "close", t, 7.5f, -4.6f, -0.5f).Box(1.6f, 0.6f).AddComponent<LeaveModeButton>();
			return root;
		}

		/// <summary>Explore regions or events: two choices on layer 8 (ChoseExploMode's mask).</summary>
		static GameObject ChoseExplo()
		{
			GameObject root = Titled("ChoseExploInterface", "title", "Explo");
			Build.Loc("Places", "Place", root.transform, -2.5f, 0, -0.1f).Box(3f, 2f).Layer("Mode");
			Build.Loc("Events", "events", root.transform, 2.5f, 0, -0.1f).Box(3f, 2f).Layer("Mode");
			return root;
		}

		/// <summary>One effect offered by PickEffectMode, on layer 8.</summary>
		static GameObject EffectCardPrefab()
		{
			GameObject root = Build.Obj("EffectCard").Sprite().Box(1.2f, 1.6f).Layer("Mode");
			Build.Text("effect", string.Empty, root.transform, 0, -0.5f, -0.05f);
			Build.Obj("image", root.transform, 0, 0.2f, -0.05f).Sprite();
			root.AddComponent<EffectCard>();
			return root;
		}

		/// <summary>The resource in use and how many uses are left (mobile), between the rows.</summary>
		static GameObject UseResource()
		{
			GameObject root = Build.Obj("UseResourceMode");
			Build.Obj("image", root.transform, 0, 2.1f).Sprite();
			Build.Text("count", string.Empty, root.transform, 0.5f, 2.1f, -0.1f);
			return root;
		}

		/// <summary>An explanation of a zoomed card, with a line to the part it explains.</summary>
		static GameObject ExplaText()
		{
			GameObject root = Build.Obj("ExplaText");
			Transform t = root.transform;
			Build.Text("title", string.Empty, t, 0, 0.4f);
			Build.Text("desc", string.Empty, t).AddComponent<LocText>().ManualWidth = 3.5f;
			GameObject line = Build.Obj("Line", t);
			line.AddComponent<LineRenderer>().enabled = false;
			line.AddComponent<PointingLine>();
			return root;
		}

		/// <summary>Kept hidden by PayActivationMode; "no" declines the payment.</summary>
		static GameObject PayForCard()
		{
			GameObject root = Build.Obj("PayForCard");
			Build.Loc("no", "no", root.transform, 0, -1.5f, -0.5f).Box(1.2f, 0.6f);
			return root;
		}

		static GameObject TutoText()
		{
			GameObject root = Build.Text("TUTO_FloatingText", string.Empty);
			root.AddComponent<LocText>().ManualWidth = 5f;
			GameObject ok = Build.Text("OK", "OK", root.transform, 0, -1.6f, -0.1f).Box(1f, 0.6f);
			ok.AddComponent<MenuButton>().Action = MenuButton.MenuAction.TutorialOK;
			return root;
		}

		static GameObject BigObjectiveCard()
		{
			GameObject root = Build.Obj("BigObjectiveCard").Sprite();
			Build.Text("CardName", string.Empty, root.transform, 0, 0.8f, -0.05f);
			Build.Text("CardDesc", string.Empty, root.transform, 0, -0.2f, -0.05f).AddComponent<LocText>().ManualWidth = 3f;
			return root;
		}
	}
}
