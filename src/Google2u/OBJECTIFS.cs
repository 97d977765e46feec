/*
 * Holds a fixed table of six objective rows, each built in the private constructor and exposed
 * through one shared instance. Callers get the table through Instance, then fetch a row either by
 * a rowIds value or by its name as a string. Both paths turn the key into an ordinal and index
 * Rows with it, so rowIds, rowNames and the Add calls must list the same names in the same order.
 * A string that does not parse is logged and gives null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
  
namespace Google2u { 
  public sealed class OBJECTIFS : IGoogle2uDB 
  {
    public enum rowIds
    {
      materials, 
      provisions, 
      lookfrost, 
      fatigue, 
      health, 
      kill
    };
    
	public string[] rowNames = {
		"materials", 
		"provisions", 
		"lookfrost", 
		"fatigue", 
		"health", 
		"kill"
	};
    /// <summary>
    /// Index i holds the row whose rowIds ordinal is i; for example kill is ordinal 5 and is the
    /// sixth row added below.
    /// </summary>
    public List<OBJECTIFSRow> Rows = new List<OBJECTIFSRow>();
  
    private OBJECTIFS()
    {
		Rows.Add(new OBJECTIFSRow("materials", "M", "16", "TRUE", "Shelter", "Abri", "Gather 16 Materials", "Ramasser 16 Matériaux"));
		Rows.Add(new OBJECTIFSRow("provisions", "P", "16", "TRUE", "Farm", "Ferme", "Gather 16 Food", "Ramasser 16 Nourriture"));
		Rows.Add(new OBJECTIFSRow("lookfrost", "Frost", "6", "FALSE", "Look into Frost", "Voir le Frost", "Spend 6 turns close to the Frost", "Passer 6 tours à une distance de 1 du Frost"));
		Rows.Add(new OBJECTIFSRow("fatigue", "fatigue", "12", "FALSE", "Rest", "Repos", "Remove 12 Fatigue cards", "Détruire 12 cartes Fatigue"));
		Rows.Add(new OBJECTIFSRow("health", "HP", "12", "FALSE", "Health", "Santé", "Lose 12 HPs", "Perdre 12 PVs"));
		Rows.Add(new OBJECTIFSRow("kill", "K", "10", "FALSE", "Fight", "Combat", "Defeat 10 enemies", "Battre 10 ennemis"));
    }

    private class NestedOBJECTIFS
   {
      /// <summary>
      /// The runtime initializes this field once, when the nested type is first touched, so the
      /// table is built on first use of Instance.
      /// </summary>
      internal static readonly OBJECTIFS instance = new OBJECTIFS();
   }
   
   public static OBJECTIFS Instance
   {
       get
       {
           return NestedOBJECTIFS.instance;
       }
   }

    public IGoogle2uRow GetGenRow(string in_RowString)
    {
      IGoogle2uRow __row = null;
      try {
        // Enum.Parse matches names case-sensitively, so "kill" gives 5 and "Kill" throws
        // ArgumentException, which is logged. A numeric string such as "9" parses to 9, and the
        // list indexer then throws ArgumentOutOfRangeException, which is also an ArgumentException
        // and lands in the same catch.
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
        // A defined rowIds value always lands on an existing row, because the enum has exactly as
        // many members as Add calls.
        __row = Rows[(int)in_RowID];
      }catch(KeyNotFoundException _exception) {
        Debug.LogError(in_RowID + " not found: " + _exception.Message);
      }
      return __row;
    }

    public OBJECTIFSRow GetRow(rowIds in_RowID)
    {
      OBJECTIFSRow __row = null;
      try {
        __row = Rows[(int)in_RowID];
      }catch(KeyNotFoundException _exception) {
        Debug.LogError(in_RowID + " not found: " + _exception.Message);
      }
      return __row;
    }

    public OBJECTIFSRow GetRow(string in_RowString)
    {
      OBJECTIFSRow __row = null;
      try {
        __row = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(ArgumentException) {
        Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
      }
      return __row;
    }
  }
}
