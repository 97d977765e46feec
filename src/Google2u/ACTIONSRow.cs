/*
 * Builds one game-data row from the cell strings of a spreadsheet row and then serves those values
 * back as strings. The constructor trims each text cell, splits list cells on commas or pipes, and
 * parses bools and ints with the invariant culture. A cell that fails to parse is logged to the
 * Unity console and gets false, 0, or the field's default. After construction, callers can read
 * the public fields directly, or get any column as a string by its position through the indexer or
 * by its column name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using System.Linq;

namespace Google2u
{
	[Serializable]
	public class ACTIONSRow : IGoogle2uRow
	{
		public string _illuID;
		public string _name;
		public string _fr;
		public string _buycondition;
		public string _buycost;
		public List<bool> _buycostremoval;
		public List<string> _effect;
		public List<int> _effectvalue;
		public string _activation;
		public bool _activationremoval;
		public List<string> _activationeffect;
		public List<int> _activationeffectval;
		public int _count;
		public int _block;
		
		//constructor
		public ACTIONSRow(string __sId, string __illuID, string __name, string __fr, string __buycondition, string __buycost, string __buycostremoval, string __effect, string __effectvalue, string __activation, string __activationremoval, string __activationeffect, string __activationeffectval, string __count, string __block)
		{ 
			// The lists are created before any parsing, so a blank list cell leaves an empty list
			// rather than a null field.
			this._buycostremoval = new List<bool>();
			this._effect = new List<string>();
			this._effectvalue = new List<int>();
			this._activationeffect = new List<string>();
			this._activationeffectval = new List<int>();
			// Every string argument is dereferenced through Trim, Split or TryParse, so a blank
			// cell must arrive as an empty string, not null.
			this._illuID = __illuID.Trim();
			this._name = __name.Trim();
			this._fr = __fr.Trim();
			this._buycondition = __buycondition.Trim();
			this._buycost = __buycost.Trim();
			bool __buycostremovalItem;
			// Empty pieces are dropped, so "true,,False" yields two entries, true and false. Stray
			// spaces such as "true, false" still parse because bool.TryParse ignores surrounding
			// whitespace.
			foreach(string __buycostremovalstr in __buycostremoval.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
			{
				if (bool.TryParse(__buycostremovalstr, out __buycostremovalItem))
				{
					this._buycostremoval.Add(__buycostremovalItem);
				}
				else
				{
					// A bad token still adds one entry, so the list keeps one element for each
					// non-empty token in the cell.
					this._buycostremoval.Add(false);
					Debug.LogError("Failed To Convert _buycostremoval string: " + __buycostremovalstr + " to bool");
				}
			}
			// Effect names are separated by '|' and each one is trimmed, so "A | B" becomes ["A",
			// "B"].
			foreach (string _effectstr in __effect.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
			{
				this._effect.Add(_effectstr.Trim());
			}
			int __effectvalueItem;
			foreach(string __effectvaluestr in __effectvalue.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
			{
				// NumberStyles.Any accepts a sign, whitespace and a decimal point with only zero
				// fractional digits. "2.0" parses to 2, while "2.5" fails and adds 0. The cell is
				// split on commas first, so "1,000" becomes two entries, 1 and 0.
				if (int.TryParse(__effectvaluestr, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out __effectvalueItem))
				{
					this._effectvalue.Add(__effectvalueItem);
				}
				else
				{
					this._effectvalue.Add(0);
					Debug.LogError("Failed To Convert _effectvalue string: " + __effectvaluestr + " to int");
				}
			}
			this._activation = __activation.Trim();
			bool __activationremovalItem;
			// This is a single value rather than a list. If parsing fails, nothing is assigned and
			// the field keeps its default of false.
			if (bool.TryParse(__activationremoval, out __activationremovalItem))
			{
				this._activationremoval = __activationremovalItem;
			}
			else
			{
				Debug.LogError("Failed To Convert _activationremoval string: " + __activationremoval + " to bool");
			}
			// Activation effects use the same '|' splitting and trimming as the effect list above.
			foreach (string _activationeffectstr in __activationeffect.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
			{
				this._activationeffect.Add(_activationeffectstr.Trim());
			}
			int __activationeffectvalItem;
			foreach(string __activationeffectvalstr in __activationeffectval.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
			{
				if (int.TryParse(__activationeffectvalstr, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out __activationeffectvalItem))
				{
					this._activationeffectval.Add(__activationeffectvalItem);
				}
				else
				{
					this._activationeffectval.Add(0);
					Debug.LogError("Failed To Convert _activationeffectval string: " + __activationeffectvalstr + " to int");
				}
			}
			int __countItem;
			// If parsing fails, _count keeps its default of 0. The same applies to _block below.
			if (int.TryParse(__count, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out __countItem))
			{
				this._count = __countItem;
			}
			else
			{
				Debug.LogError("Failed To Convert _count string: " + __count + " to int");
			}
			int __blockItem;
			if (int.TryParse(__block, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out __blockItem))
			{
				this._block = __blockItem;
			}
			else
			{
				Debug.LogError("Failed To Convert _block string: " + __block + " to int");
			}
		}
		
		/// <summary>
		/// This is the number of columns reachable through the indexer, 0 through 13. The id
		/// argument passed to the constructor is not one of them.
		/// </summary>
		public int Length
		{
			get
			{
				return 14;
			}
		}
		
		/// <summary>
		/// This is read-only and delegates to GetStringDataByIndex, so row[3] returns the buy
		/// condition.
		/// </summary>
		public string this[int i]
		{
			get
			{
				return this.GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Indices follow the constructor's argument order after the id, starting at 0 for illuID.
		/// Any index outside 0 to 13 returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string result = string.Empty;
			switch(index)
			{
				case 0:
					result = this._illuID.ToString();
					break;
				case 1:
					result = this._name.ToString();
					break;
				case 2:
					result = this._fr.ToString();
					break;
				case 3:
					result = this._buycondition.ToString();
					break;
				case 4:
					result = this._buycost.ToString();
					break;
				case 5:
					result = this._buycostremoval.ToString();
					break;
				case 6:
					result = this._effect.ToString();
					break;
				case 7:
					result = this._effectvalue.ToString();
					break;
				case 8:
					result = this._activation.ToString();
					break;
				case 9:
					result = this._activationremoval.ToString();
					break;
				case 10:
					result = this._activationeffect.ToString();
					break;
				case 11:
					result = this._activationeffectval.ToString();
					break;
				case 12:
					result = this._count.ToString();
					break;
				case 13:
					result = this._block.ToString();
					break;
				default :
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Column names are matched exactly and case-sensitively against the field names without
		/// their leading underscore. For example, "Name" returns an empty string, while "name"
		/// returns _name.
		/// </summary>
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			switch(colID)
			{
				case "illuID":
					result = this._illuID.ToString();
					break;
				case "name":
					result = this._name.ToString();
					break;
				case "fr":
					result = this._fr.ToString();
					break;
				case "buycondition":
					result = this._buycondition.ToString();
					break;
				case "buycost":
					result = this._buycost.ToString();
					break;
				case "buycostremoval":
					result = this._buycostremoval.ToString();
					break;
				case "effect":
					result = this._effect.ToString();
					break;
				case "effectvalue":
					result = this._effectvalue.ToString();
					break;
				case "activation":
					result = this._activation.ToString();
					break;
				case "activationremoval":
					result = this._activationremoval.ToString();
					break;
				case "activationeffect":
					result = this._activationeffect.ToString();
					break;
				case "activationeffectval":
					result = this._activationeffectval.ToString();
					break;
				case "count":
					result = this._count.ToString();
					break;
				case "block":
					result = this._block.ToString();
					break;
				default :
					break;
			}
			return result;
		}
		
		static Dictionary<string, int> col_lookup;
		
		/// <summary>
		/// Each field is appended as "{column : value} " in column order, so the result always ends
		/// with a trailing space.
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			result +="{illuID : " + this._illuID.ToString() +"} ";
			result +="{name : " + this._name.ToString() +"} ";
			result +="{fr : " + this._fr.ToString() +"} ";
			result +="{buycondition : " + this._buycondition.ToString() +"} ";
			result +="{buycost : " + this._buycost.ToString() +"} ";
			result +="{buycostremoval : " + this._buycostremoval.ToString() +"} ";
			result +="{effect : " + this._effect.ToString() +"} ";
			result +="{effectvalue : " + this._effectvalue.ToString() +"} ";
			result +="{activation : " + this._activation.ToString() +"} ";
			result +="{activationremoval : " + this._activationremoval.ToString() +"} ";
			result +="{activationeffect : " + this._activationeffect.ToString() +"} ";
			result +="{activationeffectval : " + this._activationeffectval.ToString() +"} ";
			result +="{count : " + this._count.ToString() +"} ";
			result +="{block : " + this._block.ToString() +"} ";
			return result;
		}
	}
}
