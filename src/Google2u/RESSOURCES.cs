/*
 * Holds a fixed table of six resource rows, each pairing a one-letter name with a count, behind a
 * single shared instance built on first use of Instance. Lookups by rowIds value or by name turn
 * the key into an ordinal that indexes Rows, so rowIds, rowNames and the Add order must match. A
 * name that does not parse is logged and yields null.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
  
namespace Google2u { 
  public sealed class RESSOURCES : IGoogle2uDB 
  {
    public enum rowIds
    {
      S, 
      M, 
      D, 
      F, 
      P, 
      T
    };
    
	public string[] rowNames = {
		"S", 
		"M", 
		"D", 
		"F", 
		"P", 
		"T"
	};
    public List<RESSOURCESRow> Rows = new List<RESSOURCESRow>();
  
    private RESSOURCES()
    {
		// Row ordinal 0 is S with count 13. The count text is parsed by the row constructor, so
		// GetRow(rowIds.P)._count is 16.
		Rows.Add(new RESSOURCESRow("S", "S", "13"));
		Rows.Add(new RESSOURCESRow("M", "M", "15"));
		Rows.Add(new RESSOURCESRow("D", "D", "2"));
		Rows.Add(new RESSOURCESRow("F", "F", "11"));
		Rows.Add(new RESSOURCESRow("P", "P", "16"));
		Rows.Add(new RESSOURCESRow("T", "T", "3"));
    }

    private class NestedRESSOURCES
   {
      internal static readonly RESSOURCES instance = new RESSOURCES();
   }
   
   public static RESSOURCES Instance
   {
       get
       {
           return NestedRESSOURCES.instance;
       }
   }

    public IGoogle2uRow GetGenRow(string in_RowString)
    {
      IGoogle2uRow __row = null;
      try {
        // Names are matched case-sensitively: "T" returns the last row, while "t" or "X" logs an
        // error and returns null.
        __row = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(ArgumentException) {
        Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
      }
      return __row;
    }

    public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
      IGoogle2uRow __row = null;
      try {
        __row = Rows[(int)in_RowID];
      }catch(KeyNotFoundException _exception) {
        Debug.LogError(in_RowID + " not found: " + _exception.Message);
      }
      return __row;
    }

    public RESSOURCESRow GetRow(rowIds in_RowID)
    {
      RESSOURCESRow __row = null;
      try {
        __row = Rows[(int)in_RowID];
      }catch(KeyNotFoundException _exception) {
        Debug.LogError(in_RowID + " not found: " + _exception.Message);
      }
      return __row;
    }

    public RESSOURCESRow GetRow(string in_RowString)
    {
      RESSOURCESRow __row = null;
      try {
        __row = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(ArgumentException) {
        Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
      }
      return __row;
    }
  }
}
