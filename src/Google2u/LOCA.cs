/*
 * Holds two hard-coded lookup tables: event definitions with names, costs, effects and numeric
 * settings, and English/French explanation text. Each row class turns raw column strings into
 * typed fields in its constructor and logs bad values to the Unity console rather than throwing.
 * Each table class fills its Rows list once, in a private constructor, and exposes one instance
 * that is created lazily on first read. Lookups turn a rowIds name or value into its ordinal and
 * use that as the Rows index. The enum, the rowNames array and the order of Rows.Add calls must
 * therefore stay in the same order.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;
using System;

namespace Google2u
{
	/// <summary>
	/// Holds one parsed event row. Plain text columns are trimmed, list columns are split, and
	/// numeric or boolean columns are parsed. A failed parse is logged and falls back to a default,
	/// so a malformed row is still built rather than aborting the whole table.
	/// </summary>
	[System.Serializable]
	public class EVENTSRow : IGoogle2uRow
	{
        public string _illuID;
        public string _name;
        public string _fr;
        /// <summary>
        /// Cost entries come from splitting one column on '|'. The removal flags come from a
        /// separate comma-separated column, and nothing checks that the two lists have equal
        /// length. For example, cost "EE|PP" with removal "FALSE,TRUE" yields ["EE","PP"] and
        /// [false, true].
        /// </summary>
        public List<string> _cost;
        public List<bool> _costremoval;
        /// <summary>
        /// Effects are split on '|' and their values on ','. For example, "D|R" with "1,3" gives
        /// ["D","R"] and [1,3].
        /// </summary>
        public List<string> _effect;
        public List<int> _effectvalue;
        public string _type;
        public string _special;
        /// <summary>
        /// Count and block are assigned only when parsing succeeds, so a bad column leaves them at
        /// 0.
        /// </summary>
        public int _count;
        public int _block;
        public string _subtype;

        private static Dictionary<string,int> _string_effect;

        /// <summary>
        /// The first parameter, the row id, is accepted but never stored, so a row is identified
        /// only by its position in the owning table's Rows list. Every argument must be non-null,
        /// because each one is trimmed or split without a null check. Empty strings are fine and
        /// give empty text or empty lists.
        /// </summary>
        public EVENTSRow(string __sId
			, string __illuID
			, string __name
			, string __fr
			, string __cost
			, string __costremoval
			, string __effect
			, string __effectvalue
			, string __type
			, string __special
			, string __count
			, string __block
			, string __subtype
		)
		{
            // The lists are created before any parsing, so an empty column leaves an empty list
            // rather than null.
            _cost = new List<string>();
            _costremoval = new List<bool>();
            _effect = new List<string>();
            _effectvalue = new List<int>();

            _illuID = __illuID.Trim();
            _name = __name.Trim();
            _fr = __fr.Trim();
            // RemoveEmptyEntries drops blank pieces, so "" gives no entries and "P||M" gives two.
            // Each piece is trimmed after splitting.
            foreach (string x in __cost.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                _cost.Add(x.Trim());
            }
            bool fetch_bool;
            foreach (string x in __costremoval.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                // bool.TryParse ignores case and surrounding whitespace. Both "TRUE" and the "
                // TRUE" left by splitting "TRUE, TRUE" therefore parse to true.
                if (bool.TryParse(x, out fetch_bool)) { _costremoval.Add(fetch_bool); }
                else
                {
                    // A failed entry still adds false, so the list keeps one entry per
                    // comma-separated piece.
                    _costremoval.Add(false);
                    Debug.LogError("Failed To Convert _costremoval string: " + x + " to bool");
                }
            }
            foreach (string x in __effect.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                _effect.Add(x.Trim());
            }
            int fetch_int;
            foreach (string x in __effectvalue.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                // NumberStyles.Any with the invariant culture accepts surrounding spaces and signs
                // regardless of the device locale. For example, "50" becomes 50.
                if (int.TryParse(x, NumberStyles.Any, CultureInfo.InvariantCulture, out fetch_int)) { _effectvalue.Add(fetch_int); }
                else
                {
                    // Adding 0 on failure keeps the number of values equal to the number of pieces
                    // in the column.
                    _effectvalue.Add(0);
                    Debug.LogError("Failed To Convert _effectvalue string: " + x + " to int");
                }
            }
            _type = __type.Trim();
            _special = __special.Trim();
            // On failure the field keeps its default of 0, and only an error is logged.
            if (int.TryParse(__count, NumberStyles.Any, CultureInfo.InvariantCulture, out fetch_int)) { _count = fetch_int; }
            else { Debug.LogError("Failed To Convert _count string: " + __count + " to int"); }
            if (int.TryParse(__block, NumberStyles.Any, CultureInfo.InvariantCulture, out fetch_int)) { _block = fetch_int; }
            else { Debug.LogError("Failed To Convert _block string: " + __block + " to int"); }
            _subtype = __subtype.Trim();

        }
		
		// Indexer overload
		public int Length { get { return 12; } }
		
		/// <summary>
		/// Delegates to GetStringDataByIndex, so positions 0 to 11 follow the order of that
		/// method's switch cases.
		/// </summary>
		public string this [int i]
		{
			get {
				return GetStringDataByIndex(i);
		    }
		}
		
		// Returns a specific string value from two way index 
		public string GetStringDataByIndex(int index) {
			// An index outside 0 to 11 matches no case and returns this empty string instead of
			// throwing.
			string strValue = string.Empty;
			
			switch(index) {
			case 0: strValue= _illuID.ToString(); break;
			case 1: strValue= _name.ToString(); break;
			case 2: strValue= _fr.ToString(); break;
			case 3: strValue= _cost.ToString(); break;
			case 4: strValue= _costremoval.ToString(); break;
			case 5: strValue= _effect.ToString(); break;
			case 6: strValue= _effectvalue.ToString(); break;
			case 7: strValue= _type.ToString(); break;
			case 8: strValue= _special.ToString(); break;
			case 9: strValue= _count.ToString(); break;
			case 10: strValue= _block.ToString(); break;
			case 11: strValue= _subtype.ToString(); break;
			} return strValue;
		}
		
        // Returns a specific stringvalue
		public string GetStringData(string colID)
		{
			// Column names are matched exactly and case-sensitively. An unknown name returns the
			// empty string.
			string strValue = string.Empty;
			
			switch(colID)
			{
			case "illuID": strValue= _illuID.ToString(); break;
			case "name": strValue= _name.ToString(); break;
			case "fr": strValue= _fr.ToString(); break;
			case "cost": strValue= _cost.ToString(); break;
			case "costremoval": strValue= _costremoval.ToString(); break;
			case "effect": strValue= _effect.ToString(); break;
			case "effectvalue": strValue= _effectvalue.ToString(); break;
			case "type": strValue= _type.ToString(); break;
			case "special": strValue= _special.ToString(); break;
			case "count": strValue= _count.ToString(); break;
			case "block": strValue= _block.ToString(); break;
			case "subtype": strValue= _subtype.ToString(); break;
			} return strValue;
		}
		
		// Used to debug all data in row
		public override string ToString ()
		{
			// Appends one "{column : value} " chunk per column in column order, which leaves a
			// trailing space at the end.
			string strOut = string.Empty;
			strOut += "{illuID : " + _illuID.ToString() + "} "; 
			strOut += "{name : " + _name.ToString() + "} "; 
			strOut += "{fr : " + _fr.ToString() + "} "; 
			strOut += "{cost : " + _cost.ToString() + "} "; 
			strOut += "{costremoval : " + _costremoval.ToString() + "} "; 
			strOut += "{effect : " + _effect.ToString() + "} "; 
			strOut += "{effectvalue : " + _effectvalue.ToString() + "} "; 
			strOut += "{type : " + _type.ToString() + "} "; 
			strOut += "{special : " + _special.ToString() + "} "; 
			strOut += "{count : " + _count.ToString() + "} "; 
			strOut += "{block : " + _block.ToString() + "} "; 
			strOut += "{subtype : " + _subtype.ToString() + "} "; 
			return strOut;
		}
    }
	
	/// <summary>
	/// Holds the event table as one shared instance. The private constructor fills Rows once, and
	/// each lookup uses a rowIds ordinal directly as the list index.
	/// </summary>
	public sealed class EVENTS : IGoogle2uDB
	{
		// ENUM X-REF
		public enum rowIds{
			/// <summary>
			/// A member's ordinal is its index into Rows, so survivors is row 0 and terror is row
			/// 28. Adding, removing or reordering a member needs the same change in rowNames and in
			/// the Rows.Add sequence.
			/// </summary>
			survivors
			,sanctuary
			,stone
			,crate
			,toolmen
			,farmers
			,wolf
			,priest
			,pointofview
			,cannibals
			,loner
			,surivalists
			,grizzly
			,wolfpack
			,depression
			,merchants
			,mutinery
			,friendly
			,wallbrigade
			,solitude
			,rain
			,blizzard
			,sun
			,scholar
			,psychosis
			,traverse
			,zef
			,bije
			,terror
		}
		
		/// <summary>
		/// Lists the same 29 names in the same order as rowIds.
		/// </summary>
		public string[] rowNames = new string[]{"survivors","sanctuary","stone","crate","toolmen","farmers","wolf","priest","pointofview","cannibals","loner","surivalists","grizzly","wolfpack","depression","merchants","mutinery","friendly","wallbrigade","solitude","rain","blizzard","sun","scholar","psychosis","traverse","zef","bije","terror"};	
		
		// Row Data
		public List<EVENTSRow> Rows = new List<EVENTSRow>();
		
		/// <summary>
		/// Rows are appended in rowIds order, and that ordering is what makes the index lookups
		/// below return the matching row.
		/// </summary>
		private EVENTS()
		{
			// Arguments follow the row constructor's order: id, illuID, name, fr, cost,
			// costremoval, effect, effectvalue, type, special, count, block, subtype.
			Rows.Add(new EVENTSRow			(
				"survivors"
				, "survivors"
				, "Survivors"
				, "Survivants"
				, "P"
				, "TRUE"
				, "sS"
				, "1"
				, "trade"
				, string.Empty
				, "1"
				, "0"
				, "human"
				));

			Rows.Add(new EVENTSRow			(
				"sanctuary"
				, "sanctuary"
				, "Sanctuary"
				, "Sanctuaire"
				, "P"
				, "FALSE"
				, "Pioche"
				, "1"
				, "trade"
				, string.Empty
				, "1"
				, "0"
				, string.Empty
				));

			// The space after the comma in "TRUE, TRUE" is harmless: the bool parse still yields
			// two true entries.
			Rows.Add(new EVENTSRow			(
				"stone"
				, "stone"
				, "Story Stone"
				, "Pierre"
				, "P|M"
				, "TRUE, TRUE"
				, "killF"
				, "1"
				, "trade"
				, string.Empty
				, "1"
				, "0"
				, string.Empty
				));

			// The effect value "50" parses to a single entry, 50.
			Rows.Add(new EVENTSRow			(
				"crate"
				, "crate"
				, "Campsite"
				, "Camp"
				, "S"
				, "FALSE"
				, "dM"
				, "50"
				, "trade"
				, string.Empty
				, "1"
				, "0"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"toolmen"
				, "toolmen"
				, "Toolmakers"
				, "Outilleurs"
				, "P"
				, "TRUE"
				, "sM"
				, "1"
				, "trade"
				, string.Empty
				, "1"
				, "0"
				, "human"
				));

			Rows.Add(new EVENTSRow			(
				"farmers"
				, "farmers"
				, "Farmers"
				, "Fermiers"
				, "S"
				, "TRUE"
				, "sP"
				, "2"
				, "trade"
				, string.Empty
				, "1"
				, "0"
				, "human"
				));

			Rows.Add(new EVENTSRow			(
				"wolf"
				, "wolf"
				, "Wolf"
				, "Loup"
				, "E"
				, "FALSE"
				, "D"
				, "1"
				, "contest"
				, string.Empty
				, "3"
				, "1"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"priest"
				, "priest"
				, "Priest"
				, "Prêtre"
				, "C|P"
				, "FALSE,TRUE"
				, "PV"
				, "1"
				, "trade"
				, string.Empty
				, "1"
				, "3"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"pointofview"
				, "pointofview"
				, "ViewPoint"
				, "Point de Vue"
				, "M"
				, "TRUE"
				, "Explo"
				, "2"
				, "trade"
				, string.Empty
				, "2"
				, "5"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"cannibals"
				, "cannibals"
				, "Cannibals"
				, "Cannibales"
				, "EE|PP"
				, "FALSE,TRUE"
				, "D"
				, "1"
				, "contest"
				, string.Empty
				, "2"
				, "7"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"loner"
				, "loner"
				, "Survivalist"
				, "Survivaliste"
				, "E|P"
				, "FALSE,TRUE"
				, "D"
				, "1"
				, "contest"
				, string.Empty
				, "2"
				, "9"
				, "human"
				));

			Rows.Add(new EVENTSRow			(
				"surivalists"
				, "surivalists"
				, "Survivalists"
				, "Survivalistes"
				, "EE|C"
				, "FALSE,FALSE"
				, "D|R"
				, "1,3"
				, "contest"
				, string.Empty
				, "2"
				, "11"
				, "human"
				));

			// "EEE" stays one cost entry because only '|' splits the column. "D|tempup" with "1,1"
			// gives two effects, each with value 1.
			Rows.Add(new EVENTSRow			(
				"grizzly"
				, "grizzly"
				, "Grizzly"
				, "Grizzly"
				, "EEE"
				, "FALSE"
				, "D|tempup"
				, "1,1"
				, "contest"
				, string.Empty
				, "1"
				, "13"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"wolfpack"
				, "wolfpack"
				, "Wolf Pack"
				, "Meute"
				, "E"
				, "FALSE"
				, "D"
				, "1"
				, "contest"
				, "turn"
				, "2"
				, "15"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"depression"
				, "depression"
				, "Depression"
				, "Déprime"
				, "C"
				, "FALSE"
				, "F"
				, "3"
				, "contest"
				, string.Empty
				, "2"
				, "17"
				, "moral"
				));

			Rows.Add(new EVENTSRow			(
				"merchants"
				, "merchants"
				, "Merchants"
				, "Marchands"
				, "M|C"
				, "TRUE,FALSE"
				, "sP"
				, "1"
				, "trade"
				, string.Empty
				, "1"
				, "19"
				, "human"
				));

			Rows.Add(new EVENTSRow			(
				"mutinery"
				, "mutinery"
				, "Mutiny"
				, "Mutinerie"
				, "EE|C"
				, "FALSE,FALSE"
				, "D"
				, "1"
				, "contest"
				, string.Empty
				, "1"
				, "21"
				, "moral"
				));

			Rows.Add(new EVENTSRow			(
				"friendly"
				, "friendly"
				, "Friendly Tribe"
				, "Tribu Amicale"
				, "C"
				, "FALSE"
				, "R"
				, "3"
				, "trade"
				, string.Empty
				, "1"
				, "23"
				, "human"
				));

			Rows.Add(new EVENTSRow			(
				"wallbrigade"
				, "wallbrigade"
				, "Wall Brigade"
				, "Brigade du Mur"
				, "EEEE|C"
				, "FALSE,FALSE"
				, "D"
				, "2"
				, "contest"
				, string.Empty
				, "2"
				, "25"
				, "human"
				));

			Rows.Add(new EVENTSRow			(
				"solitude"
				, "solitude"
				, "Solitude"
				, "Solitude"
				, "SSS|C"
				, "FALSE,FALSE"
				, "F"
				, "1"
				, "contest"
				, "turn"
				, "2"
				, "27"
				, "moral"
				));

			// With empty cost and removal columns, both lists stay empty. The other weather rows
			// below share this shape.
			Rows.Add(new EVENTSRow			(
				"rain"
				, "rain"
				, "Rain"
				, "Pluie"
				, string.Empty
				, string.Empty
				, "tempdown"
				, "1"
				, "weather"
				, string.Empty
				, "2"
				, "29"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"blizzard"
				, "blizzard"
				, "Blizzard"
				, "Blizzard"
				, string.Empty
				, string.Empty
				, "tempdown"
				, "2"
				, "weather"
				, string.Empty
				, "1"
				, "31"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"sun"
				, "sun"
				, "Sunny"
				, "Ensoleillé"
				, string.Empty
				, string.Empty
				, "tempup"
				, "1"
				, "weather"
				, string.Empty
				, "2"
				, "33"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"scholar"
				, "scholar"
				, "Scholar"
				, "Erudit"
				, "C|M"
				, "FALSE, TRUE"
				, "teach"
				, "1"
				, "trade"
				, string.Empty
				, "1"
				, "35"
				, string.Empty
				));

			Rows.Add(new EVENTSRow			(
				"psychosis"
				, "psychosis"
				, "Psychosis"
				, "Psychose"
				, "C|PPP"
				, "FALSE, TRUE"
				, "D"
				, "1"
				, "contest"
				, "turn"
				, "1"
				, "37"
				, "moral"
				));

			// The empty effect column gives an empty effect list, while "1" still gives the value
			// list [1]. The two lists can therefore differ in length.
			Rows.Add(new EVENTSRow			(
				"traverse"
				, "traverse"
				, "Traverse"
				, "Traverse"
				, string.Empty
				, string.Empty
				, string.Empty
				, "1"
				, "weather"
				, "killR"
				, "1"
				, "41"
				, "wind"
				));

			Rows.Add(new EVENTSRow			(
				"zef"
				, "zef"
				, "Zef"
				, "Zef"
				, string.Empty
				, string.Empty
				, "F"
				, "1"
				, "weather"
				, "turn"
				, "1"
				, "43"
				, "wind"
				));

			Rows.Add(new EVENTSRow			(
				"bije"
				, "bije"
				, "Bijé"
				, "Bijé"
				, string.Empty
				, string.Empty
				, string.Empty
				, "1"
				, "weather"
				, "killA"
				, "1"
				, "44"
				, "wind"
				));

			// Added last, at index 28, matching terror's place as the final rowIds member. Block
			// values are stored as given; nothing in this class sorts or checks them.
			Rows.Add(new EVENTSRow			(
				"terror"
				, "terror"
				, "Terror"
				, "Terreur"
				, "C"
				, "FALSE"
				, "T"
				, "1"
				, "contest"
				, string.Empty
				, "3"
				, "18"
				, "moral"
				));

		}
		
		//Fast Instance from any class 
		public static EVENTS Instance
		{
			get {
				// NestedEVENTS has an empty static constructor, which stops the runtime from
				// initializing its field early. EVENTS is therefore built on the first read of
				// Instance, and the runtime runs that initializer once.
				return NestedEVENTS.instance;
			}
		}
		//Getters
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow rData = null;
			try {
				// Enum.Parse is case-sensitive and maps a name to its ordinal. For example, "wolf"
				// becomes 6, which then indexes Rows.
				rData = Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException) {
			    // Several failures end here. Unknown names land here, and so does a null string,
			    // since ArgumentNullException derives from ArgumentException. A numeric string
			    // such as "99" also lands here: Enum.Parse accepts it, and the
			    // ArgumentOutOfRangeException from Rows[99] derives from ArgumentException.
			    Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null is returned whenever the lookup failed, so callers must check for it.
			return rData;
		}
		
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow rData = null;
			try {
				// The enum's underlying int is used as the list position, and valid members map to
				// 0 through 28.
				rData = Rows[(int) in_RowID];
			}
			catch(KeyNotFoundException Ex) {
				Debug.LogError(in_RowID + " not found: " + Ex.Message);
            }
			return rData;
		}
		
		public EVENTSRow GetRow(rowIds in_RowID)
		{
            EVENTSRow rData = null;
			try {
			    // Same index lookup as GetGenRow(rowIds), but typed as EVENTSRow so callers reach
			    // the fields without a cast.
			    rData = Rows[(int) in_RowID];
			}
			catch(KeyNotFoundException Ex) {
				Debug.LogError(in_RowID + " not found: " + Ex.Message);
            }
			return rData;
		}
		
		public EVENTSRow GetRow(string in_RowString)
		{
            EVENTSRow rData = null;
			try {
				// Typed counterpart of GetGenRow(string), with the same parsing and the same null
				// result on failure.
				rData = Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException) {
			    Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rData;
		}
		
		//Nested Instance class
		private class NestedEVENTS
		{
			//Static initializer
			static NestedEVENTS()
			{
			}

			//Create Instance
			internal static readonly EVENTS instance = new EVENTS();
		}
	}
	
	/// <summary>
	/// Holds one explanation entry as trimmed English and French text. The id argument is not
	/// stored; the row's position in Rows identifies it.
	/// </summary>
	[System.Serializable]
	public class EXPLANATIONSRow : IGoogle2uRow
	{
        public string _en;
        public string _fr;

        public EXPLANATIONSRow(string __sId
			, string __en
			, string __fr
		)
		{
            // Both strings must be non-null, since Trim is called on them directly.
            _en = __en.Trim();
            _fr = __fr.Trim();
		}
		
		// Indexer overload
		public int Length { get { return 2; } }
		
		/// <summary>
		/// Position 0 maps to the English text and position 1 to the French. Any other position
		/// returns the empty string.
		/// </summary>
		public string this [int i]
		{
			get {
				return GetStringDataByIndex(i);
		    }
		}
		
		// Returns a specific string value from two way index 
		public string GetStringDataByIndex(int index) {
			string strValue = string.Empty;
			
			switch(index) {
			case 0: strValue= _en.ToString(); break;
			case 1: strValue= _fr.ToString(); break;
			} return strValue;
		}
		
        // Returns a specific stringvalue
		public string GetStringData(string colID)
		{
			string strValue = string.Empty;
			
			// Only the exact keys "en" and "fr" match. Any other key returns the empty string.
			switch(colID)
			{
			case "en": strValue= _en.ToString(); break;
			case "fr": strValue= _fr.ToString(); break;
			} return strValue;
		}
		
		// Used to debug all data in row
		public override string ToString ()
		{
			string strOut = string.Empty;
			strOut += "{en : " + _en.ToString() + "} "; 
			strOut += "{fr : " + _fr.ToString() + "} "; 
			return strOut;
		}
	}
	
	/// <summary>
	/// Uses the same single-instance, index-lookup design as EVENTS, over 33 rows of paired English
	/// and French text.
	/// </summary>
	public sealed class EXPLANATIONS : IGoogle2uDB
	{
		// ENUM X-REF
		public enum rowIds{
			/// <summary>
			/// Members come in groups of three, a title followed by two expl entries, from title0
			/// to title10. Ordinals index Rows, so title0 is row 0 and expl21 is row 32.
			/// </summary>
			title0
			,expl0
			,expl1
			,title1
			,expl2
			,expl3
			,title2
			,expl4
			,expl5
			,title3
			,expl6
			,expl7
			,title4
			,expl8
			,expl9
			,title5
			,expl10
			,expl11
			,title6
			,expl12
			,expl13
			,title7
			,expl14
			,expl15
			,title8
			,expl16
			,expl17
			,title9
			,expl18
			,expl19
			,title10
			,expl20
			,expl21
		}
		
		/// <summary>
		/// Must list the same 33 names in the same order as rowIds.
		/// </summary>
		public string[] rowNames = new string[]{"title0","expl0","expl1","title1","expl2","expl3","title2","expl4","expl5","title3","expl6","expl7","title4","expl8","expl9","title5","expl10","expl11","title6","expl12","expl13","title7","expl14","expl15","title8","expl16","expl17","title9","expl18","expl19","title10","expl20","expl21"};	
		
		// Row Data
		public List<EXPLANATIONSRow> Rows = new List<EXPLANATIONSRow>();
		
		/// <summary>
		/// Rows must be added in exactly the rowIds order, because lookups index Rows by ordinal.
		/// </summary>
		private EXPLANATIONS()
		{
			Rows.Add(new EXPLANATIONSRow			(
				"title0"
				, "Objective"
				, "Objectif"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl0"
				, "The primary goal of the game is to reach the Refuge by completing Region cards (20 or 30). A Region Card is completed by placing the asked resources under the Region Card (Just click on the right resource and click on the Region card). When it's completed you're allowed to Travel (draw a new Region card)."
				, "Le but principal est d'atteindre le Refuge en passant des cartes Régions (entre 20 et 30). L'objectif d'une carte Région est de placer le nombre demandé de cartes Ressources sous elle (cliquer simplement sur la Ressource et sur la carte Région). Lo'bjectif atteint, vous pouvez Voyager (et donc tirez une nouvelle carte Région)."
				));

			// The text is stored after trimming, so the trailing space at the end of the English
			// sentence is dropped.
			Rows.Add(new EXPLANATIONSRow			(
				"expl1"
				, "Frost is a deck management game. A primary skill is to remember what resources are in your deck. Unless explained otherwise, cards will end up in your Discard Pile. When there's no more card to draw in your deck, cards from your Discard Pile are shuffled and turn into a new deck. Resources can be ADDED to or REMOVED from your deck, though. "
				, "Frost est un jeu de gestion de deck de cartes. Une compétence important du jeu est de se souvenir de ce qu'il y a dans votre jeu. A part quand le contraire est indiqué, les cartes utilisées vont dans votre Défausse. Quand il n'y a plus de carte dans votre pioche, les cartes de votre Défausse sont mélangées et forment votre nouvelle pioche. Certaines actions ou certains effets enlèvent ou ajoutent des cartes à votre jeu."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title1"
				, "Frost"
				, "Frost"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl2"
				, "The Frost is a tempest that follows you. It is represented by the Frost counter (top left)."
				, "Le Frost est une tempête qui vous poursuit. Elle est représentée par le compteur en haut à gauche de l'écran."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl3"
				, "The counter goes down when you end your day in the same Region, and up when you travel. You lose when the counter reaches zero."
				, "Le compteur descend quand vous passez votre tour dans une Région, et monte quand vous Voyagez. Vous perdez quand le compteur atteind zéro."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title2"
				, "Resources 1/3"
				, "Ressources 1/3"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl4"
				, "There 4 types of basic Resource cards in Frost. Food is mainly used for Region cards. Food cards are also needed to activate Specialists (Idea Cards that improve your Survivors)."
				, "Il y a 4 Ressources de base dans Frost. La Nourriture est principalement utilisée pour les cartes Régions et pour acquérir et Activer les Spécialistes (des cartes Idées qui améliorent vos Survivants)."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl5"
				, "Material cards are sometimes required for Region cards but they are mainly used for buying Idea cards."
				, "Les cartes Matériaux sont parfois demandées par les Régions mais servent surtout à acquérir des cartes Idées."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title3"
				, "Resources 2/3"
				, "Ressources 2/3"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl6"
				, "Survivors are your main tool, as they are cards you always can use to Scavenge and ADD new resources to your deck."
				, "Les Survivants sont votre atout principal. Ce sont les cartes que vous utilisez pour Fouiller."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl7"
				, "Fatigue cards are useless. They are maluses you get from Scavenging, and must be get ridden of."
				, "Les carte Fatigue sont inutiles. Ce sont des malus que vous obtenez parfois en Fouillant. Débarassez-vous en quand c'est possible."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title4"
				, "Resources 3/3"
				, "Ressources 3/3"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl8"
				, "There are also 2 advanced resources. Attack allows you to defeat most of the Contest Events."
				, "Il y a aussi 2 Ressources avancées. L'Attaque vous permet de combattre la plupart des Evénements Menace."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl9"
				, "Charisma allows you to defeat and trade during Events. These advanced resources are produced by some Idea cards."
				, "Le Charisme vous permet de combattre et commercer. Certaines cartes Idée produisent ces ressources avancées."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title5"
				, "Actions 1/2"
				, "Actions 1/2"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl10"
				, "There are 2 basic actions in Frost. REST use your whole turn (the button turns grey at the moment you use any card) and REMOVE all the Fatigue cards you have in your hand. You start the game with some Fatigue cards and you will get some while Scavenging. Fatigue cards are useless, they are maluses."
				, "Il y a 2 actions de base dans Frost. Le REPOS utilise votre tour (le bouton sera grisé quand vous utiliserez une carte) et retire toutes les cartes Fatigue de votre main. Vous commencez la partie avec quelques cartes Fatigue et vous en obtiendrez d'autres en Fouillant. Les cartes Fatigue sont inutiles."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl11"
				, "You can SCAVENGE by USING one Survivor. You'll ADD either one Resource card (Food, Material or Survivor), or a Fatigue card (useless malus card), or a Death card (which kills the Survivor you sent Scavenging)."
				, "Vous pouvez Fouiller en utilisant un Survivant. Cette action vous fait piocher une carte Ressource (Nourriture, Matériau ou Survivant), une carte Fatigue ou une carte Mort (qui tuera le Survivant qui Fouillait)."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title6"
				, "Actions 2/2"
				, "Actions 2/2"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl12"
				, "Note that all unlocked characters also have two additional unique actions."
				, "Notez que tous les personnages débloqués ont aussi 2 actions supplémentaires et unique."
				));

			// expl13 stores empty strings in both languages, yet it still occupies index 20, so
			// later rows keep their positions.
			Rows.Add(new EXPLANATIONSRow			(
				"expl13"
				, string.Empty
				, string.Empty
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title7"
				, "Events 1/2"
				, "Evénements 1/2"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl14"
				, "There are 2 types of Events. You draw one Event every time you Travel."
				, "Il y a 2 types d'Evénements dans Frost. Vous en piochez un à chaque fois que vous Voyagez."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl15"
				, "Contest Events require you to beat the card by using one of the proper resources. If you don't, you'll get a malus when you Travel (typically, a DAMAGE that makes you lose one Health Point or to sacrifice a survivor). You lose when you have no more Health Points."
				, "Les cartes Menace vous demandent d'utiliser des Ressources pour les combattre. Si vous ne le faites pas, vous aurez un malus quand vous Voyagerez (la plupart du temps, un Dégât qui vous enlève un Point de Vie ou un Survivant. Vous perdez quand vous n'avez plus de Points de Vie."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title8"
				, "Events 2/2"
				, "Evénements 2/2"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl16"
				, "Some Contest Events also give you a loot if you beat them."
				, "Certains Evénements Menace vous donneront aussi un cadeau si vous les battez."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl17"
				, "Trade Events allows you to trade one or two types of resource for another."
				, "Les Echanges vous permettent d'échanger un ou deux types de Ressources pour obtenir un effet."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title9"
				, "Idea cards"
				, "Idées"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl18"
				, "Idea cards are cards you can buy and ADD to your deck. They are powerful cards, and they are your main tool to make strategies. You draw 2 new Idea cards when you Travel, and add one to the offer every time you end your turn in the same Region."
				, "Les cartes Idée sont des cartes que vous pouvez acquérir et ajouter à votre jeu. Ce sont des cartes puissantes et sont votre atout principal pour élaborer des stratégies. Vous piochez 2 carte Idées quand vous Voyagez, et une par tour passé dans la Région."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl19"
				, "Almost all Idea cards have an Activation Cost that you can pay when you use the card. It allows you to get the Activation Effect, which is way more effective than the basic effect you get without paying."
				, "Presque toutes les cartes Idées ont un coût d'Activation que vous pouvez payez pour obtenir l'effet Activé de la carte, qui est bien plus efficace que l'effet de base qui est obtenu si vous ne payez pas."
				));

			Rows.Add(new EXPLANATIONSRow			(
				"title10"
				, "Temperature"
				, "Température"
				));

			Rows.Add(new EXPLANATIONSRow			(
				"expl20"
				, "Temperature dictates your starting hand size for the day. When you are below the average, you will draw less cards, when you are above you will draw more cards."
				, "La Température affecte la taille de votre main de départ. Quand vous êtes au-dessus de la moyenne, vous piochez plus de cartes, quand vous êtes en-dessous, vous piochez moins de cartes."
				));

			// Added last, at index 32, matching expl21's place as the final rowIds member.
			Rows.Add(new EXPLANATIONSRow			(
				"expl21"
				, "Some Regions, some events and some idea cards affect Temperature. You can't go below -4, and you can't go over +4."
				, "Certaines Régions, certains Evènements et certaines cartes Idée affectent la Température. Le minimum est -4, le maximum est +4."
				));

		}
		
		//Fast Instance from any class 
		public static EXPLANATIONS Instance
		{
			get {
				// The instance is created lazily on first read, as in EVENTS.
				return NestedEXPLANATIONS.instance;
			}
		}
		//Getters
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow rData = null;
			try {
				// Enum.Parse maps a name such as "expl0" to ordinal 1, which then indexes Rows.
				rData = Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException) {
			    // Unknown names, null and out-of-range numeric strings all end here, because their
			    // exceptions derive from ArgumentException. The method then returns null.
			    Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rData;
		}
		
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow rData = null;
			try {
				// Valid members map to list positions 0 through 32.
				rData = Rows[(int) in_RowID];
			}
			catch(KeyNotFoundException Ex) {
				Debug.LogError(in_RowID + " not found: " + Ex.Message);
            }
			return rData;
		}
		
		public EXPLANATIONSRow GetRow(rowIds in_RowID)
		{
            EXPLANATIONSRow rData = null;
			try {
			    // Typed counterpart of GetGenRow(rowIds), returning the row without a cast.
			    rData = Rows[(int) in_RowID];
			}
			catch(KeyNotFoundException Ex) {
				Debug.LogError(in_RowID + " not found: " + Ex.Message);
            }
			return rData;
		}
		
		public EXPLANATIONSRow GetRow(string in_RowString)
		{
            EXPLANATIONSRow rData = null;
			try {
				// Typed counterpart of GetGenRow(string), with the same parsing and the same null
				// result on failure.
				rData = Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException) {
			    Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rData;
		}
		
		//Nested Instance class
		private class NestedEXPLANATIONS
		{
			//Static initializer
			static NestedEXPLANATIONS()
			{
			}

			//Create Instance
			internal static readonly EXPLANATIONS instance = new EXPLANATIONS();
		}
	}
}
