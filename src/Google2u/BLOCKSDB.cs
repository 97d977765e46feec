/*
 * Defines a six-row table of named levels, plus a singleton that looks rows up by rowIds value or
 * by id string. Each row holds a trimmed name and an integer parsed from text. BLOCKS adds its
 * rows in rowIds order, so each enum value is its row's index. BLOCKSRow exposes its two columns
 * by position, by column name and as one formatted string.
 */
namespace Google2u
{
	using System; using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using UnityEngine;
	// Column name	Name	Level
	[Serializable]
	public class BLOCKSRow : IGoogle2uRow
	{
		public string	_name;
		public int	_unlockLevel;
	
	
		/// <summary>
		/// Trims the name and parses the level with NumberStyles.Any under the invariant culture.
		/// Text such as " 12 " or "1,000" converts, while "abc" is logged and leaves _unlockLevel
		/// at its default of 0.
		/// </summary>
		public BLOCKSRow(string __sId, string __name, string __unlockLevel)
		{
			_name = __name.Trim();
			int _unlockLeveltemp;
			if (int.TryParse(__unlockLevel, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _unlockLeveltemp)){
				_unlockLevel = _unlockLeveltemp;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _unlockLevel string: " + __unlockLevel + " to int");
			}
		}
		
		
		
		/// <summary>
		/// Matches the two cases in GetStringDataByIndex; any other index gives an empty string
		/// rather than an exception.
		/// </summary>
		public int Length 
		{ 
			get 
			{ 
				return 2; 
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
				case 1: ret = _unlockLevel.ToString();  break;
			}
			return ret;
		}
	
		/// <summary>
		/// Keys are the field names without the leading underscore and are case-sensitive, so an
		/// unknown key such as "Name" returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "name" : ret = _name.ToString();  break;
				case "unlockLevel" : ret = _unlockLevel.ToString();  break;
			}
			return ret;
		}
	
		/// <summary>
		/// For the craft row this yields "{name : craft} {unlockLevel : 3} ", trailing space
		/// included.
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{name : " + _name.ToString() + "} ";
			ret += "{unlockLevel : " + _unlockLevel.ToString() + "} ";
			return ret;
		}
	}	
	
	public sealed class BLOCKS : IGoogle2uDB 
	{
		public enum rowIds
		{
			basics,
			craft,
			exploration,
			survival,
			people,
			language
		};
		
		public string[] rowNames = {"basics","craft","exploration","survival","people","language"};
		public List<BLOCKSRow> Rows = new List<BLOCKSRow>();
		/// <summary>
		/// Levels step by 3, from 0 for basics to 15 for language. The rows are added in rowIds
		/// order, which is the index order the lookups rely on.
		/// </summary>
		BLOCKS ()
		{
			Rows.Add(new BLOCKSRow("basics", "basics", "0"));
			Rows.Add(new BLOCKSRow("craft", "craft", "3"));
			Rows.Add(new BLOCKSRow("exploration", "exploration", "6"));
			Rows.Add(new BLOCKSRow("survival", "survival", "9"));
			Rows.Add(new BLOCKSRow("people", "people", "12"));
			Rows.Add(new BLOCKSRow("language", "language", "15"));
		}
		public static BLOCKS Instance
		{
		    get { return NestedBLOCKS.instance; }
		}
		
		private class NestedBLOCKS
		{
			internal static readonly BLOCKS instance = new BLOCKS();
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
	
		public BLOCKSRow GetRow(rowIds in_RowID)
		{
			BLOCKSRow result = null;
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
		/// Same parse-then-index path as ACTIONS.GetRow(string): an unknown name such as "Craft" is
		/// logged and null is returned.
		/// </summary>
		public BLOCKSRow GetRow(string in_RowString)
		{
			BLOCKSRow result = null;
			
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
