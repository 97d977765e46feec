/*
 * Stores one objective row as typed fields, converting the spreadsheet's text cells at
 * construction and giving them back as strings by position or by column name.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
  
namespace Google2u { 
  [Serializable]
  public class OBJECTIFSRow : IGoogle2uRow
  {
    public string _code;
    public int _value;
    public bool _drop;
    public string _name;
    public string _namefr;
    public string _desc;
    public string _fr;
  
    /// <summary>
    /// The first argument is not stored. Text cells are trimmed, so a null cell throws here. Value
    /// and drop are parsed, and a cell that fails to parse is logged and leaves the field at its
    /// default, 0 or false.
    /// </summary>
    public OBJECTIFSRow(string __sId, string __code, string __value, string __drop, string __name, string __namefr, string __desc, string __fr)
    { 
      _code        = __code.Trim();
      int __value_result;
      // With NumberStyles.Any and the invariant culture, "16" gives 16 and " 1,000 " gives 1000,
      // while "abc" fails.
      if(Int32.TryParse(__value, NumberStyles.Any, CultureInfo.InvariantCulture, out __value_result))
      { _value = __value_result; }
      else 
      { Debug.LogError("Failed To Convert _value string: " + __value + " to int"); }
      bool __drop_result;
      // Boolean.TryParse ignores case, so the "TRUE" and "FALSE" cells parse; they read back later
      // as "True" and "False".
      if(Boolean.TryParse(__drop, out __drop_result))
      { _drop = __drop_result; }
      else 
      { Debug.LogError("Failed To Convert _drop string: " + __drop + " to bool"); }
      _name        = __name.Trim();
      _namefr      = __namefr.Trim();
      _desc        = __desc.Trim();
      _fr          = __fr.Trim();
    }
  
    /// <summary>
    /// Must equal the number of cases in GetStringDataByIndex, which map 0 to code through 6 to fr.
    /// </summary>
    public int Length { get { return 7; } }
    public string this[int i]
    {
      get { return GetStringDataByIndex(i); }
    }
    public string GetStringDataByIndex(int index)
    {
      string _result = string.Empty;
      // An index outside 0–6 matches no case and yields an empty string.
      switch(index)
      {
      case 0: _result = _code.ToString(); break;
      case 1: _result = _value.ToString(); break;
      case 2: _result = _drop.ToString(); break;
      case 3: _result = _name.ToString(); break;
      case 4: _result = _namefr.ToString(); break;
      case 5: _result = _desc.ToString(); break;
      case 6: _result = _fr.ToString(); break;
      }
      return _result;
    }
    public string GetStringData(string colID)
    {
      string _result = string.Empty;
      // Column names are matched exactly, so an unknown or differently cased name yields an empty
      // string.
      switch(colID)
      {
      case "code": _result = _code.ToString(); break;
      case "value": _result = _value.ToString(); break;
      case "drop": _result = _drop.ToString(); break;
      case "name": _result = _name.ToString(); break;
      case "namefr": _result = _namefr.ToString(); break;
      case "desc": _result = _desc.ToString(); break;
      case "fr": _result = _fr.ToString(); break;
      }
      return _result;
    }
    public override string ToString()
    {
      string _result = string.Empty;
      // Produces pairs such as "{code : M} {value : 16} " with a trailing space after the last
      // pair.
      _result += "{code : " + _code.ToString() + "} ";
      _result += "{value : " + _value.ToString() + "} ";
      _result += "{drop : " + _drop.ToString() + "} ";
      _result += "{name : " + _name.ToString() + "} ";
      _result += "{namefr : " + _namefr.ToString() + "} ";
      _result += "{desc : " + _desc.ToString() + "} ";
      _result += "{fr : " + _fr.ToString() + "} ";
      return _result;
    }
  }
}
