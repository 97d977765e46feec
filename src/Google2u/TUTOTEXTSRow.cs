/*
 * Holds one tutorial text row: an identifier, an integer parsed from text, and English and French
 * strings that each have a separate mob_ field. The constructor trims the strings and parses the
 * integer once. The remaining members read the fields back as strings by position 0–5 or by exact
 * column name, and a key that matches nothing gives an empty string.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
  
namespace Google2u { 
  [Serializable]
  public class TUTOTEXTSRow : IGoogle2uRow
  {
    public string _tutoId;
    public int _regionCound;
    public string _en;
    public string _mob_en;
    public string _fr;
    public string _mob_fr;
  
    /// <summary>
    /// The first argument is not kept, and a null string cell throws on Trim.
    /// </summary>
    public TUTOTEXTSRow(string __sId, string __tutoId, string __regionCound, string __en, string __mob_en, string __fr, string __mob_fr)
    { 
      _tutoId      = __tutoId.Trim();
      int __regionCound_result;
      // Parsed in the invariant culture with NumberStyles.Any, so "3" gives 3. Text that does not
      // parse is logged and leaves _regionCound at 0, which then reads back as "0".
      if(Int32.TryParse(__regionCound, NumberStyles.Any, CultureInfo.InvariantCulture, out __regionCound_result))
      { _regionCound = __regionCound_result; }
      else 
      { Debug.LogError("Failed To Convert _regionCound string: " + __regionCound + " to int"); }
      _en          = __en.Trim();
      _mob_en      = __mob_en.Trim();
      _fr          = __fr.Trim();
      _mob_fr      = __mob_fr.Trim();
    }
  
    /// <summary>
    /// Matches the six index cases below, from 0 for tutoId to 5 for mob_fr.
    /// </summary>
    public int Length { get { return 6; } }
    public string this[int i]
    {
      get { return GetStringDataByIndex(i); }
    }
    public string GetStringDataByIndex(int index)
    {
      string _result = string.Empty;
      switch(index)
      {
      case 0: _result = _tutoId.ToString(); break;
      case 1: _result = _regionCound.ToString(); break;
      case 2: _result = _en.ToString(); break;
      case 3: _result = _mob_en.ToString(); break;
      case 4: _result = _fr.ToString(); break;
      case 5: _result = _mob_fr.ToString(); break;
      }
      return _result;
    }
    public string GetStringData(string colID)
    {
      string _result = string.Empty;
      // Keys must match the field names without the leading underscore, including the spelling
      // regionCound.
      switch(colID)
      {
      case "tutoId": _result = _tutoId.ToString(); break;
      case "regionCound": _result = _regionCound.ToString(); break;
      case "en": _result = _en.ToString(); break;
      case "mob_en": _result = _mob_en.ToString(); break;
      case "fr": _result = _fr.ToString(); break;
      case "mob_fr": _result = _mob_fr.ToString(); break;
      }
      return _result;
    }
    public override string ToString()
    {
      string _result = string.Empty;
      _result += "{tutoId : " + _tutoId.ToString() + "} ";
      _result += "{regionCound : " + _regionCound.ToString() + "} ";
      _result += "{en : " + _en.ToString() + "} ";
      _result += "{mob_en : " + _mob_en.ToString() + "} ";
      _result += "{fr : " + _fr.ToString() + "} ";
      _result += "{mob_fr : " + _mob_fr.ToString() + "} ";
      return _result;
    }
  }
}
