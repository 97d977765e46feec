/*
 * Defines a twelve-row character table and a singleton that serves its rows by enum value or by id
 * text. Each row carries a name, two groups of three columns (p1 and p2) and an unlock number.
 * CHARACTERSRow trims its text columns and parses the three numeric ones. CHARACTERS builds the
 * rows once, in rowIds order, so casting an enum value to int gives the row's index. Rows can be
 * read back by position, by column name or as one formatted string.
 */
namespace Google2u
{
	using System; using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using UnityEngine;
	// Column name	name	p1cost	p1effect	p1value	p2cost	p2effect	p2value	unlock
	[Serializable]
	public class CHARACTERSRow : IGoogle2uRow
	{
		public string	_name;
		public string	_p1cost;
		public string	_p1effect;
		public int	_p1value;
		public string	_p2cost;
		public string	_p2effect;
		public int	_p2value;
		public int	_unlock;
	
		/// <summary>
		/// Each of the three int columns goes through the same TryParse with NumberStyles.Any and
		/// the invariant culture. A failure is logged and leaves that field at 0, and construction
		/// continues, so one bad value does not stop the rest of the row from loading.
		/// </summary>
		public CHARACTERSRow(string __sId, string __name, string __p1cost, string __p1effect, string __p1value, string __p2cost, string __p2effect, string __p2value, string __unlock)
		{
			_name = __name.Trim();
			_p1cost = __p1cost.Trim();
			_p1effect = __p1effect.Trim();
			int _p1valuetemp;
			if (int.TryParse(__p1value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _p1valuetemp)){
				_p1value = _p1valuetemp;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _p1value string: " + __p1value + " to int");
			}
			_p2cost = __p2cost.Trim();
			_p2effect = __p2effect.Trim();
			int _p2valuetemp;
			if (int.TryParse(__p2value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _p2valuetemp)){
				_p2value = _p2valuetemp;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _p2value string: " + __p2value + " to int");
			}
			int _unlocktemp;
			if (int.TryParse(__unlock, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _unlocktemp)){
				_unlock = _unlocktemp;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _unlock string: " + __unlock + " to int");
			}
		}
		
		
		
		/// <summary>
		/// Eight, matching cases 0 to 7 in GetStringDataByIndex. Index 3, for example, returns
		/// _p1value as text, and out-of-range indexes return an empty string.
		/// </summary>
		public int Length 
		{ 
			get 
			{ 
				return 8; 
			} 
		}
		
		public string this[int i]
		{
			get 
			{ 
				return GetStringDataByIndex(i); 
			}
		}
		
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index)
			{
				case 0: ret = _name.ToString();  break;
				case 1: ret = _p1cost.ToString();  break;
				case 2: ret = _p1effect.ToString();  break;
				case 3: ret = _p1value.ToString();  break;
				case 4: ret = _p2cost.ToString();  break;
				case 5: ret = _p2effect.ToString();  break;
				case 6: ret = _p2value.ToString();  break;
				case 7: ret = _unlock.ToString();  break;
			}
			return ret;
		}
	
		/// <summary>
		/// Keys mirror the field names without the underscore. "p2value" on the leader row returns
		/// "2", while an unknown or differently cased key returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "name" : ret = _name.ToString();  break;
				case "p1cost" : ret = _p1cost.ToString();  break;
				case "p1effect" : ret = _p1effect.ToString();  break;
				case "p1value" : ret = _p1value.ToString();  break;
				case "p2cost" : ret = _p2cost.ToString();  break;
				case "p2effect" : ret = _p2effect.ToString();  break;
				case "p2value" : ret = _p2value.ToString();  break;
				case "unlock" : ret = _unlock.ToString();  break;
			}
			return ret;
		}
	
		/// <summary>
		/// Concatenates all eight columns in index order, each as "{key : value} ". For guy the
		/// text columns are empty, giving parts such as "{p1cost : } ".
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{name : " + _name.ToString() + "} ";
			ret += "{p1cost : " + _p1cost.ToString() + "} ";
			ret += "{p1effect : " + _p1effect.ToString() + "} ";
			ret += "{p1value : " + _p1value.ToString() + "} ";
			ret += "{p2cost : " + _p2cost.ToString() + "} ";
			ret += "{p2effect : " + _p2effect.ToString() + "} ";
			ret += "{p2value : " + _p2value.ToString() + "} ";
			ret += "{unlock : " + _unlock.ToString() + "} ";
			return ret;
		}
	}	
	
	public sealed class CHARACTERS : IGoogle2uDB 
	{
		public enum rowIds
		{
			guy,
			leader,
			meditator,
			animal,
			hunter,
			tracker,
			firepriest,
			frigo,
			skeptic,
			recruiter,
			windtracer,
			author
		};
		
		public string[] rowNames = {"guy","leader","meditator","animal","hunter","tracker","firepriest","frigo","skeptic","recruiter","windtracer","author"};
		public List<CHARACTERSRow> Rows = new List<CHARACTERSRow>();
		/// <summary>
		/// Row order must follow rowIds. The unlock column rises through the list, from 0 for guy
		/// to 50 for author. Some ids differ from the display name: "animal" shows as "Guide" and
		/// "firepriest" as "Priest". Lookups take the id, so GetRow("Guide") is logged and returns
		/// null.
		/// </summary>
		CHARACTERS ()
		{
			// The guy row has empty cost and effect columns and "0" for every number, so all of
			// its parsed ints are 0.
			Rows.Add(new CHARACTERSRow("guy", "Guy", string.Empty, string.Empty, "0", string.Empty, string.Empty, "0", "0"));
			Rows.Add(new CHARACTERSRow("leader", "Leader", "P", "dS", "50", "PV", "noF", "2", "5"));
			Rows.Add(new CHARACTERSRow("meditator", "Meditator", "P", "killF", "1", "PV", "C", "1", "10"));
			Rows.Add(new CHARACTERSRow("animal", "Guide", "pet", "R", "1", "pet", "PV", "1", "15"));
			Rows.Add(new CHARACTERSRow("hunter", "Hunter", "E", "sP", "1", "PV", "E", "1", "17"));
			Rows.Add(new CHARACTERSRow("tracker", "Tracker", "PV", "Explo", "3", "M", "A", "3", "20"));
			Rows.Add(new CHARACTERSRow("firepriest", "Priest", "M", "Pioche", "3", "S", "tempup", "1", "25"));
			Rows.Add(new CHARACTERSRow("frigo", "Frigo", "tempdown", "remove", "2", "tempdown", "PV", "1", "30"));
			Rows.Add(new CHARACTERSRow("skeptic", "Skeptic", "PV", "reroll", "1", "P", "A", "3", "35"));
			Rows.Add(new CHARACTERSRow("recruiter", "Recruiter", "P", "teach", "1", "PV", "sS", "1", "40"));
			Rows.Add(new CHARACTERSRow("windtracer", "WindTracer", "PV", "Frost", "1", "PV", "remove", "1", "43"));
			Rows.Add(new CHARACTERSRow("author", "Author", "PV", "Pioche", "4", "F", "A", "2", "50"));
		}
		/// <summary>
		/// Same singleton pattern as the other tables: the nested class's static readonly field
		/// holds the one instance, created when the runtime initializes that class.
		/// </summary>
		public static CHARACTERS Instance
		{
		    get { return NestedCHARACTERS.instance; }
		}
		
		private class NestedCHARACTERS
		{
			internal static readonly CHARACTERS instance = new CHARACTERS();
		}		
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			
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
		/// Indexes Rows directly with the enum's integer value; for example, rowIds.author is 11
		/// and gives the last row.
		/// </summary>
		public CHARACTERSRow GetRow(rowIds in_RowID)
		{
			CHARACTERSRow result = null;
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
		/// Parses the text with Enum.Parse first; an ArgumentException from a bad name is logged
		/// and null is returned.
		/// </summary>
		public CHARACTERSRow GetRow(string in_RowString)
		{
			CHARACTERSRow result = null;
			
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
