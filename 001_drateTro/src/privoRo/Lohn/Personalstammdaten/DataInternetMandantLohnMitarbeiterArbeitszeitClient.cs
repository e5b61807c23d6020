using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Personalstammdaten;

/// <summary>
/// Liste der Arbeitszeiten für Datenbankfelder auf Basis der Tabelle InternetMandantLohnMitarbeiterArbeitszeit
/// </summary>
public class DataInternetMandantLohnMitarbeiterArbeitszeitClient : DataInternetMandantLohnMitarbeiterArbeitszeit, IImageDelete
{
    private bool _isEditable;

    // lösch flag (in der Listenansicht wird hier ein Löschsymbol dargestellt um sich zu merken dass die zeiche zum löschen ist
    private string _imageDelete = "";

    private string _bearbeitungsHinweis = "";
    
    private string _tooltip = "";





    /// <summary>
    /// Constructor
    /// </summary>
    public DataInternetMandantLohnMitarbeiterArbeitszeitClient()
    {
        Clear();
    }

    /// <summary>
    /// base.Clear runs first and resets the data fields. The client-only display fields are then
    /// reset here, so one Clear call leaves the whole object in its initial state.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        ImageDelete = "";
        BearbeitungsHinweis = "";
        IsEditable = false;
        Tooltip = "";
    }

    /// <summary>
    /// DataInternetMandantLohnMitarbeiterArbeitszeitClient mit Feldern einer anderen Liste füllen
    /// </summary>
    /// <param name="source"></param>
    public void CopyFrom(DataInternetMandantLohnMitarbeiterArbeitszeitClient source)
    {
        if (source == null)
        {
            Clear();
            return;
        }

        // base.CopyFrom copies the data fields, including keys and flags. The lines after it add
        // the display-only fields.
        base.CopyFrom(source);
        ImageDelete = source.ImageDelete;
        BearbeitungsHinweis = source.BearbeitungsHinweis;
        IsEditable = source.IsEditable;
        Tooltip = source.Tooltip;
    }

    /// <summary>
    /// Liste kopieren
    /// </summary>
    /// <param name="liste"></param>
    public void CopyFrom(List<DataInternetMandantLohnMitarbeiterArbeitszeitClient> liste)
    {
        if (liste == null || liste.Count < 1)
        {
            Clear();
            return;
        }

        CopyFrom(liste[0]);
    }

    /// <summary>
    /// DefaultValueHandling.Include makes Json.NET write the empty string too. Without it, settings
    /// that skip default values would drop the property from the output.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    public string ImageDelete
    {
        get => _imageDelete;
        set => SetProperty(ref _imageDelete, value);
    }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    public string BearbeitungsHinweis
    {
        get => _bearbeitungsHinweis;
        set => SetProperty(ref _bearbeitungsHinweis, value);
    }

    /// <summary>
    /// Has no JsonProperty attribute, so under a serializer that ignores default values a false
    /// IsEditable may be left out of the JSON.
    /// </summary>
    public bool IsEditable
    {
        get => _isEditable;
        set => SetProperty(ref _isEditable, value);
    }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    public string Tooltip
    {
        get => _tooltip;
        set => SetProperty(ref _tooltip, value);
    }





}
