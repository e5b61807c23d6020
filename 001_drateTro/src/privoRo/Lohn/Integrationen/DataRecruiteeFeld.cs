/*
 * Holds one field description (a name, a kind, two example strings and an example number) as a
 * bindable data object. The constructor calls Clear, so a new instance starts with empty strings
 * and 0. CopyFrom copies a single record or the first element of a list, and clears instead when
 * there is nothing to copy.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Newtonsoft.Json;

using privoRo.Global;

namespace privoRo.Lohn.Integrationen
{
  public class DataRecruiteeFeld : BindableBase
  {
    public DataRecruiteeFeld()
    {
      Clear();
    }

    private string _name;
    private string _kind;
    private string _exampleText;
    private string _exampleValue;
    private decimal _exampleNumber;

    public void Clear()
    {
      Name = "";
      Kind = "";
      ExampleText = "";
      ExampleNumber = 0;
      ExampleValue = "";
    }

    /// <summary>
    /// A null source clears this record instead of throwing.
    /// </summary>
    public void CopyFrom(DataRecruiteeFeld source)
    {
      if (source == null)
      {
        Clear();
        return;
      }

      Name = source.Name;
      Kind = source.Kind;
      ExampleText = source.ExampleText;
      ExampleNumber = source.ExampleNumber;
      ExampleValue = source.ExampleValue;
    }

    /// <summary>
    /// Only liste[0] is used. A null or empty list clears the record, and a null first element is
    /// cleared by the single-record overload.
    /// </summary>
    public void CopyFrom(List<DataRecruiteeFeld> liste)
    {
      if (liste == null || liste.Count < 1)
      {
        Clear();
        return;
      }

      CopyFrom(liste[0]);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        SetProperty(ref _name, value);
      }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Kind
    {
      get
      {
        return _kind;
      }
      set
      {
        SetProperty(ref _kind, value);
      }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string ExampleText
    {
      get
      {
        return _exampleText;
      }
      set
      {
        SetProperty(ref _exampleText, value);
      }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string ExampleValue
    {
      get
      {
        return _exampleValue;
      }
      set
      {
        SetProperty(ref _exampleValue, value);
      }
    }

    /// <summary>
    /// Unlike the four strings, this number has no JsonProperty attribute, so whether a 0 is
    /// written follows the serializer settings.
    /// </summary>
    public decimal ExampleNumber
    {
      get
      {
        return _exampleNumber;
      }
      set
      {
        SetProperty(ref _exampleNumber, value);
      }
    }
  }
}
