/*
 * Holds one narrative line as trimmed English text and its French translation, readable by
 * position 0–1 or by the column names "text" and "fr".
 */
using System;
using UnityEngine;
  
namespace Google2u { 
  [Serializable]
  public class SCENESRow : IGoogle2uRow
  {
    public string _text;
    public string _fr;
  
    /// <summary>
    /// The row name passed first is dropped, and a null text cell throws on Trim.
    /// </summary>
    public SCENESRow(string __sId, string __text, string __fr)
    { 
      _text        = __text.Trim();
      _fr          = __fr.Trim();
    }
  
    public int Length { get { return 2; } }
    public string this[int i]
    {
      get { return GetStringDataByIndex(i); }
    }
    public string GetStringDataByIndex(int index)
    {
      string _result = string.Empty;
      // Index 0 gives the English text and 1 the French; any other index gives an empty string.
      switch(index)
      {
      case 0: _result = _text.ToString(); break;
      case 1: _result = _fr.ToString(); break;
      }
      return _result;
    }
    public string GetStringData(string colID)
    {
      string _result = string.Empty;
      switch(colID)
      {
      case "text": _result = _text.ToString(); break;
      case "fr": _result = _fr.ToString(); break;
      }
      return _result;
    }
    public override string ToString()
    {
      string _result = string.Empty;
      _result += "{text : " + _text.ToString() + "} ";
      _result += "{fr : " + _fr.ToString() + "} ";
      return _result;
    }
  }
}
