/*
 * Holds a fixed table of 55 rows, built in code and reached through one shared instance. The
 * private constructor appends one ACTIONSRow per member of the rowIds enumeration, in the
 * enumeration's order, so an enum value cast to int is also that row's index in Rows. Callers read
 * ACTIONS.Instance and then call GetRow or GetGenRow with either a rowIds value or its name as
 * text. A name is first turned into the enum value by Enum.Parse, and an unknown name is logged
 * through Debug.LogError and returns null instead of throwing.
 */
namespace Google2u
{
	using System;using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	
	/// <summary>
	/// GetGenRow returns rows as IGoogle2uRow for code that only knows the interface, while GetRow
	/// returns the concrete ACTIONSRow.
	/// </summary>
	public sealed class ACTIONS : IGoogle2uDB 
	{
		/// <summary>
		/// Declaration order matters because members take the values 0, 1, 2 and so on, and those
		/// values are used directly as indices into Rows. Adding, removing or reordering a member
		/// needs the same change to the Rows.Add calls and to rowNames. For example, spear is the
		/// tenth member, value 9, and Rows[9] is the row built with "spear".
		/// </summary>
		public enum rowIds
		{
			fire,
			provisions,
			cannibal,
			transmission,
			extractor,
			shovel,
			plantpot,
			tradeexpedition,
			axe,
			spear,
			refuge,
			torch,
			recruit,
			tinkerer,
			explorer,
			trader,
			botanist,
			gatherer,
			tools,
			organizer,
			bandages,
			hunt,
			dryfood,
			potion,
			doctor,
			bijou,
			trap,
			couple,
			brawler,
			debate,
			speak,
			dream,
			shaman,
			shortcut,
			oral,
			scribe,
			firepriest,
			clothes,
			blaze,
			incantation,
			frigomancer,
			teacher,
			dialogue,
			drugs,
			tactician,
			steel,
			cat,
			dog,
			rongeur,
			falcon,
			alcohol,
			distiller,
			gathering,
			forcedmarch,
			cook
		};
		
		/// <summary>
		/// The same ids as text, in the same order as rowIds, so rowNames[i] names Rows[i]. Lookups
		/// parse against the enum, not this array, so editing it does not change what they return.
		/// </summary>
		public string[] rowNames = {"fire","provisions","cannibal","transmission","extractor","shovel","plantpot","tradeexpedition","axe","spear","refuge","torch","recruit","tinkerer","explorer","trader","botanist","gatherer","tools","organizer","bandages","hunt","dryfood","potion","doctor","bijou","trap","couple","brawler","debate","speak","dream","shaman","shortcut","oral","scribe","firepriest","clothes","blaze","incantation","frigomancer","teacher","dialogue","drugs","tactician","steel","cat","dog","rongeur","falcon","alcohol","distiller","gathering","forcedmarch","cook"};
		/// <summary>
		/// Filled by the constructor. Because the list is public and mutable, inserting or removing
		/// entries would break the enum-to-index match that every lookup depends on.
		/// </summary>
		public List<ACTIONSRow> Rows = new List<ACTIONSRow>();
		/// <summary>
		/// Private, so the only instance is the one created through the nested holder class. The
		/// order of the Add calls is what lines each row up with its rowIds value.
		/// </summary>
		ACTIONS ()
		{
			// Every row passes its id twice as the first two arguments, then two display texts,
			// followed by the remaining columns as raw strings.
			Rows.Add(new ACTIONSRow("fire", "fire", "Fire", "Feu", string.Empty, "M", "TRUE", "Pioche", "1", "M", "FALSE", "Pioche", "3", "4", "0"));
			Rows.Add(new ACTIONSRow("provisions", "provisions", "Supplies", "Provisions", string.Empty, "PP", "TRUE, TRUE", string.Empty, "0", "AutoDestruct", "FALSE", "R", "4", "4", "0"));
			Rows.Add(new ACTIONSRow("cannibal", "cannibal", "Cannibalism", "Cannibalisme", string.Empty, "S", "FALSE", string.Empty, "0", "S", "TRUE", "sP", "2", "1", "0"));
			Rows.Add(new ACTIONSRow("transmission", "transmission", "Story Stone", "Pierre-Histoire", string.Empty, "M", "TRUE", string.Empty, "0", "AutoDestruct", "FALSE", "noF", "1", "2", "0"));
			Rows.Add(new ACTIONSRow("extractor", "extractor", "Extractor", "Extracteur", string.Empty, "MM", "TRUE, TRUE", "dP", "50", "M", "FALSE", "sP", "1", "3", "0"));
			Rows.Add(new ACTIONSRow("shovel", "shovel", "Pickaxe", "Pelle-pioche", string.Empty, "M", "TRUE", "dP", "25", "S", "FALSE", "sP", "1", "2", "0"));
			Rows.Add(new ACTIONSRow("plantpot", "plantpot", "Plant Pot", "Plante en Pot", string.Empty, "PMM", "TRUE, TRUE, TRUE", "sP", "1", string.Empty, "FALSE", string.Empty, string.Empty, "2", "0"));
			// In most rows the flag list has one entry per character of the code before it, as
			// "SPP" pairs with "FALSE, TRUE, TRUE". The pet rows further down are the exception.
			Rows.Add(new ACTIONSRow("tradeexpedition", "tradeexpedition", "Expedition", "Expédition", string.Empty, "SPP", "FALSE, TRUE, TRUE", string.Empty, "1", "AutoDestruct", "FALSE", "sM", "3", "2", "0"));
			// Here "E|sM" is paired with "1, 2", one number per '|'-separated entry. Later rows
			// write such lists without a space, as "2,1", so both spacings occur in the data.
			Rows.Add(new ACTIONSRow("axe", "axe", "Cleaver", "Hachereau", string.Empty, "M", "TRUE", "dM", "25", "AutoDestruct", "FALSE", "E|sM", "1, 2", "3", "1"));
			Rows.Add(new ACTIONSRow("spear", "spear", "Assegai", "Sagaie", string.Empty, "M", "TRUE", "E", "1", "AutoDestruct", "FALSE", "E", "2", "4", "2"));
			Rows.Add(new ACTIONSRow("refuge", "refuge", "Shelter", "Abri", string.Empty, "MM", "TRUE, TRUE", "noF", "1", "M", "FALSE", "noF", "2", "3", "3"));
			Rows.Add(new ACTIONSRow("torch", "torch", "Torch", "Torche", string.Empty, "M", "TRUE", "Explo", "1", "M", "TRUE", "Explo", "2", "3", "4"));
			Rows.Add(new ACTIONSRow("recruit", "recruit", "Singer", "Chanteur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "dS", "75", "2", "5"));
			Rows.Add(new ACTIONSRow("tinkerer", "tinkerer", "Tinkerer", "Bricoleur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "dM", "350", "1", "6"));
			Rows.Add(new ACTIONSRow("explorer", "explorer", "Explorer", "Explorateur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "P", "TRUE", "Explo", "2", "2", "7"));
			Rows.Add(new ACTIONSRow("trader", "trader", "Trader", "Commerçant", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "sM", "1", "1", "8"));
			Rows.Add(new ACTIONSRow("botanist", "botanist", "Picker", "Cueilleur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "dP", "350", "2", "9"));
			Rows.Add(new ACTIONSRow("gatherer", "gatherer", "Gatherer", "Ramasseur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "R", "3", "1", "10"));
			Rows.Add(new ACTIONSRow("tools", "tools", "Tools", "Outils", string.Empty, "SMM", "FALSE, TRUE, TRUE", "M", "2", string.Empty, "FALSE", string.Empty, "1", "3", "11"));
			Rows.Add(new ACTIONSRow("organizer", "organizer", "Organizer", "Organisateur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "Pioche", "3", "1", "12"));
			Rows.Add(new ACTIONSRow("bandages", "bandages", "Bandages", "Bandages", string.Empty, "MM", "TRUE, TRUE", string.Empty, "0", "AutoDestruct", "FALSE", "PV", "1", "2", "13"));
			Rows.Add(new ACTIONSRow("hunt", "hunt", "Hunter", "Chasseur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "E", "FALSE", "sP", "2", "2", "14"));
			Rows.Add(new ACTIONSRow("dryfood", "dryfood", "Dry Food", "Viande sechée", string.Empty, "SPP", "FALSE, TRUE, TRUE", "P", "2", string.Empty, "FALSE", string.Empty, "1", "3", "15"));
			Rows.Add(new ACTIONSRow("potion", "potion", "Ointment", "Onguent", string.Empty, "PP", "TRUE, TRUE", string.Empty, "0", "AutoDestruct", "FALSE", "PV", "1", "4", "16"));
			Rows.Add(new ACTIONSRow("doctor", "doctor", "Healer", "Guérisseur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "P", "TRUE", "PV", "1", "1", "17"));
			Rows.Add(new ACTIONSRow("bijou", "bijou", "Bijou", "Bijou", string.Empty, "M", "TRUE", string.Empty, "0", "AutoDestruct", "FALSE", "C", "1", "2", "18"));
			Rows.Add(new ACTIONSRow("trap", "trap", "Trap", "Piège", string.Empty, "M", "TRUE", "dP", "25", "AutoDestruct", "FALSE", "E", "2", "3", "19"));
			Rows.Add(new ACTIONSRow("couple", "couple", "Couple", "Couple", string.Empty, "SSP", "TRUE, TRUE, TRUE", "S", "2", string.Empty, "FALSE", string.Empty, "1", "2", "20"));
			Rows.Add(new ACTIONSRow("brawler", "brawler", "Brawler", "Combattant", string.Empty, "SP", "TRUE, TRUe", "S", "1", "F", "FALSE", "E", "1", "2", "21"));
			Rows.Add(new ACTIONSRow("debate", "debate", "Debate Leader", "Meneur de Débat", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "A|C", "2,1", "1", "22"));
			Rows.Add(new ACTIONSRow("speak", "speak", "Speaker", "Parleur", string.Empty, "SPP", "TRUE, TRUE, TRUE", "S|C", "1,1", string.Empty, "FALSE", string.Empty, "1", "1", "23"));
			// The longest pairing in the table: three '|'-separated entries, "R|Explo|Pioche",
			// with three numbers, "3,2,3".
			Rows.Add(new ACTIONSRow("dream", "dream", "Trance", "Transe", string.Empty, "SS", "FALSE, FALSE", string.Empty, "0", "P", "TRUE", "R|Explo|Pioche", "3,2,3", "1", "24"));
			Rows.Add(new ACTIONSRow("shaman", "shaman", "Shaman", "Shamane", string.Empty, "SP", "TRUE, TRUE", "S", "1", "P", "TRUE", "Frost", "1", "1", "25"));
			Rows.Add(new ACTIONSRow("shortcut", "shortcut", "Shortcut", "Raccourci", string.Empty, "SS", "FALSE, FALSE", string.Empty, "0", "AutoDestruct", "FALSE", "shortcut", "1", "1", "26"));
			Rows.Add(new ACTIONSRow("oral", "oral", "Oral Transmission", "Transmission Orale", string.Empty, "S", "FALSE", string.Empty, "0", "AutoDestruct", "FALSE", "Retenir", "1", "2", "27"));
			Rows.Add(new ACTIONSRow("scribe", "scribe", "Scribe", "Scribe", string.Empty, "SP", "TRUE, TRUE", "S", "1", "F", "FALSE", "Retenir", "1", "1", "28"));
			Rows.Add(new ACTIONSRow("firepriest", "firepriest", "Fire Priest", "Prêtre-Feu", string.Empty, "SP", "TRUE, TRUE", "S", "1", "P", "TRUE", "tempup", "1", "2", "31"));
			Rows.Add(new ACTIONSRow("clothes", "clothes", "Clothes", "Vêtements", string.Empty, "SSMM", "FALSE, FALSE, TRUE, TRUE", "tempup", "1", string.Empty, "FALSE", string.Empty, "1", "2", "29"));
			Rows.Add(new ACTIONSRow("blaze", "blaze", "Blaze", "Brasier", string.Empty, "MM", "TRUE, TRUE", string.Empty, "0", "AutoDestruct", "FALSE", "tempup", "2", "2", "30"));
			Rows.Add(new ACTIONSRow("incantation", "incantation", "Incantation", "Incantation", string.Empty, "SS", "FALSE, FALSE", string.Empty, "0", "tempdown", "FALSE", "noF", "2", "1", "32"));
			Rows.Add(new ACTIONSRow("frigomancer", "frigomancer", "Frigomancer", "Frigomancien", string.Empty, "SP", "TRUE, TRUE", "S", "1", "tempdown", "FALSE", "R", "3", "2", "33"));
			Rows.Add(new ACTIONSRow("teacher", "teacher", "Teacher", "Enseignant", string.Empty, "SPP", "TRUE, TRUE, TRUE", "S", "1", "P", "TRUE", "teach", "1", "1", "36"));
			Rows.Add(new ACTIONSRow("dialogue", "dialogue", "Dialogue", "Dialogue", string.Empty, "SS", "FALSE, FALSE", string.Empty, "0", "AutoDestruct", "FALSE", "reroll", "1", "2", "37"));
			Rows.Add(new ACTIONSRow("drugs", "drugs", "Drugs", "Drogues", string.Empty, "MPPP", "TRUE, TRUE, TRUE, TRUE", "PV", "1", string.Empty, "FALSE", string.Empty, string.Empty, "2", "38"));
			Rows.Add(new ACTIONSRow("tactician", "tactician", "Tactician", "Tacticien", string.Empty, "SPP", "TRUE, TRUE, TRUE", "S", "1", "P", "TRUE", "reroll", "1", "1", "39"));
			Rows.Add(new ACTIONSRow("steel", "steel", "Steel", "Acier", string.Empty, "MM", "TRUE, TRUE", "E", "2", string.Empty, "FALSE", string.Empty, string.Empty, "2", "40"));
			// The four rows from cat to falcon pass an empty code string with a single "FALSE"
			// flag and "pet" in the column after it, unlike the rows above.
			Rows.Add(new ACTIONSRow("cat", "cat", "Cat", "Chat", string.Empty, string.Empty, "FALSE", "pet", "1", "P", "FALSE", "noF|Pioche", "1,1", "1", "10"));
			Rows.Add(new ACTIONSRow("dog", "dog", "Dog", "Chien", string.Empty, string.Empty, "FALSE", "pet", "1", "S", "FALSE", "E|dP", "1,25", "1", "12"));
			Rows.Add(new ACTIONSRow("rongeur", "rongeur", "Snow Mouse", "Souris des Neiges", string.Empty, string.Empty, "FALSE", "pet", "1", "P", "FALSE", "C|dM", "1,25", "1", "13"));
			Rows.Add(new ACTIONSRow("falcon", "falcon", "Falcon", "Faucon", string.Empty, string.Empty, "FALSE", "pet", "1", "P", "TRUE", "Explo|R", "2,2", "1", "14"));
			Rows.Add(new ACTIONSRow("alcohol", "alcohol", "Alcohol", "Alcool", string.Empty, "PM", "TRUE, TRUE", string.Empty, "0", "AutoDestruct", "FALSE", "remove", "2", "2", "41"));
			Rows.Add(new ACTIONSRow("distiller", "distiller", "Distiller", "Distilleur", string.Empty, "SP", "TRUE, TRUE", "S", "1", "P", "TRUE", "remove", "1", "1", "42"));
			Rows.Add(new ACTIONSRow("gathering", "gathering", "Gathering", "Assemblée", string.Empty, "SS", "FALSE, FALSE", string.Empty, "0", "AutoDestruct", "FALSE", "Pioche", "4", "3", "0"));
			Rows.Add(new ACTIONSRow("forcedmarch", "forcedmarch", "Forced March", "Marche Forcée", string.Empty, "SPP", "FALSE, TRUE, TRUE", string.Empty, "0", "F", "FALSE", "Pioche", "3", "2", "5"));
			Rows.Add(new ACTIONSRow("cook", "cook", "Cook", "Cuistot", string.Empty, "SP", "TRUE, TRUE", "S", "1", "P", "TRUE", "noF", "2", "1", "6"));
		}
		/// <summary>
		/// Reading Instance touches NestedACTIONS.instance, whose static initializer builds the
		/// table. All callers therefore share one object and one Rows list.
		/// </summary>
		public static ACTIONS Instance
		{
		    get { return NestedACTIONS.instance; }
		}
		
		private class NestedACTIONS
		{
			/// <summary>
			/// The runtime runs a type's static initialization once, so the constructor and its Add
			/// calls never run a second time.
			/// </summary>
			internal static readonly ACTIONS instance = new ACTIONS();
		}		
		
		/// <summary>
		/// Resolves a row from its id text. Enum.Parse is case-sensitive here, so "Fire" fails
		/// while "fire" gives value 0 and returns Rows[0]. A null or empty string raises an
		/// ArgumentException subtype and takes the logging path too, and every caught failure
		/// returns null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			
			try 
			{
				// Enum.Parse also accepts numeric text: "3" gives value 3 and returns the
				// extractor row. "99" parses without error, but the List indexer then throws
				// ArgumentOutOfRangeException, which derives from ArgumentException and is caught
				// below with the same message.
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} 
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return result;
		}
		
		/// <summary>
		/// Casts the enum value straight to an index without parsing. The result is correct only
		/// while Rows and rowIds stay in the same order.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow result = null;
			try 
			{
				result = Rows[(int)in_RowID];
			} 
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return result;
		}
	
		/// <summary>
		/// Same lookup as the overload above, but it returns the concrete ACTIONSRow, so callers
		/// can read its columns without casting from IGoogle2uRow.
		/// </summary>
		public ACTIONSRow GetRow(rowIds in_RowID)
		{
			ACTIONSRow result = null;
			try 
			{
				result = Rows[(int)in_RowID];
			} 
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return result;
		}
		
		/// <summary>
		/// Text counterpart of GetRow(rowIds). It uses the same parse-then-index steps and failure
		/// handling as GetGenRow(string), with the concrete return type.
		/// </summary>
		public ACTIONSRow GetRow(string in_RowString)
		{
			ACTIONSRow result = null;
			
			try 
			{
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			} 
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return result;
		}
	}
}
