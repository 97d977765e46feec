/*
 * Stores one resource row as a trimmed name and an integer count, and returns them as strings by
 * position 0–1 or by column name.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
  
namespace Google2u { 
  [Serializable]
  public class RESSOURCESRow : IGoogle2uRow
  {
    public string _name;
    public int _count;
  
    public RESSOURCESRow(string __sId, string __name, string __count)
    { 
      _name        = __name.Trim();
      int __count_result;
      // Parsed with NumberStyles.Any in the invariant culture, so "13" gives 13. A cell that does
      // not parse is logged and leaves _count at 0.
      if(Int32.TryParse(__count, NumberStyles.Any, CultureInfo.InvariantCulture, out __count_result))
      { _count = __count_result; }
      else 
      { Debug.LogError("Failed To Convert _count string: " + __count + " to int"); }
    }
  
    public int Length { get { return 2; } }
    public string this[int i]
    {
      get { return GetStringDataByIndex(i); }
    }
    public string GetStringDataByIndex(int index)
    {
      string _result = string.Empty;
      switch(index)
      {
      case 0: _result = _name.ToString(); break;
      case 1: _result = _count.ToString(); break;
      }
      return _result;
    }
    public string GetStringData(string colID)
    {
      string _result = string.Empty;
      // Only the exact names "name" and "count" match; anything else gives an empty string.
      switch(colID)
      {
      case "name": _result = _name.ToString(); break;
      case "count": _result = _count.ToString(); break;
      }
      return _result;
    }
    public override string ToString()
    {
      string _result = string.Empty;
      _result += "{name : " + _name.ToString() + "} ";
      _result += "{count : " + _count.ToString() + "} ";
      return _result;
    }
  }
}
