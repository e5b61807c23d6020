/*
 * Keeps trip header data for display on the client, with each stored value behind a property whose
 * setter calls the inherited SetProperty. The constructor runs Clear. CopyFrom fills the instance
 * from another instance, from the first item of a list, or from a DataReisekostenReiseStamm, and
 * every overload clears on null or empty input. TextSchwarz and TextBlau are not stored; they are
 * built on each read. TextSchwarz formats the date range with the de-DE culture from Culture, and
 * TextBlau joins Reisezweck, Startort and Zielort depending on which of them are filled. All three
 * are excluded from JSON.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Globalization;

namespace privoRo.Lohn.Reisekosten
{
   /// <summary>
   /// Speichern der Vorlaufdaten auf dem Client
   /// diese Daten sind schlanker als die Basisdaten - hier sind nur die Felder gesichert, die für die Anzeige notwendig sind
   /// </summary>
   public class DataReisekostenClientReiseVorlauf : BindableBase, ICulture
   {
      /// <summary>
      /// Running Clear here puts every property through its setter, so a new object matches a
      /// cleared one.
      /// </summary>
      public DataReisekostenClientReiseVorlauf()
      {
         Clear();
      }
      #region private Felder
      /// <summary>
      /// Key and number fields read 0 after Clear; string fields start as "" and Clear sets them to
      /// "" again.
      /// </summary>
      private int _reisekostenReiseStammLfdNr;
      private int _fkInternetMandantMitarbeiterLfdNr;
      private string _bezeichnung = "";
      private string _reisezweck = "";
      private string _reisenummer = "";
      private string _kostenstelle2 = "";
      private string _startort = "";
      private string _zielort = "";
      private string _mitarbeitername = "";
      private string _mitarbeiternummerBetrieb = "";
      private int _mitarbeiternummer;
      private DateTime _datumVon;
      private DateTime _datumBis;
      private decimal _betragAuszahlen;
      private bool _isFestgeschrieben;
      private bool _isEingabeAbgeschlossen;
      private bool _isVerbucht;
      private bool _isEingabenFehlerhaft;
      /// <summary>
      /// The four status dates pair with the four status flags below, and Clear resets each of them
      /// to DateTime.MinValue.
      /// </summary>
      private DateTime _datumFestgeschrieben;
      private DateTime _datumEingabeAbgeschlossen;
      private DateTime _datumVerbucht;
      private DateTime _datumEingabenFehlerhaft;
      #endregion

      /// <summary>
      /// Resets all stored properties, including the ones that the DataReisekostenReiseStamm
      /// overload never touches.
      /// </summary>
      public void Clear()
      {
         ReisekostenReiseStammLfdNr = 0;
         FkInternetMandantMitarbeiterLfdNr = 0;  
         DatumVon = DateTime.MinValue;
         DatumBis = DateTime.MinValue;
         Bezeichnung = "";
         Reisezweck = "";
         Startort = "";
         Zielort = "";
         Reisenummer = "";
         Mitarbeitername = "";
         Kostenstelle2 = "";
         Mitarbeiternummer = 0;
         MitarbeiternummerBetrieb = "";
         BetragAuszahlen = decimal.Zero;
         IsFestgeschrieben = false;
         IsEingabeAbgeschlossen = false;
         IsEingabenFehlerhaft = false;
         IsVerbucht = false;
         DatumFestgeschrieben = DateTime.MinValue;
         DatumEingabeAbgeschlossen = DateTime.MinValue;
         DatumEingabenFehlerhaft = DateTime.MinValue;
         DatumVerbucht = DateTime.MinValue;
      }

      /// <summary>
      /// Copies all twenty-two stored properties, so this overload produces a full duplicate,
      /// unlike the DataReisekostenReiseStamm overload.
      /// </summary>
      public void CopyFrom(DataReisekostenClientReiseVorlauf source)
      {
         if (source == null)
         {
            Clear();
            return;
         }

         ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
         FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
         DatumVon = source.DatumVon;
         DatumBis = source.DatumBis;
         DatumFestgeschrieben = source.DatumFestgeschrieben;
         DatumEingabeAbgeschlossen = source.DatumEingabeAbgeschlossen;
         DatumVerbucht = source.DatumVerbucht;
         DatumEingabenFehlerhaft = source.DatumEingabenFehlerhaft;

         Bezeichnung = source.Bezeichnung;
         Reisezweck = source.Reisezweck;
         Reisenummer = source.Reisenummer;
         Kostenstelle2 = source.Kostenstelle2;

         Mitarbeitername = source.Mitarbeitername;
         Mitarbeiternummer = source.Mitarbeiternummer;
         MitarbeiternummerBetrieb = source.MitarbeiternummerBetrieb;

         Startort = source.Startort;
         Zielort = source.Zielort;

         BetragAuszahlen = source.BetragAuszahlen;
         IsFestgeschrieben = source.IsFestgeschrieben;
         IsEingabeAbgeschlossen = source.IsEingabeAbgeschlossen;
         IsEingabenFehlerhaft = source.IsEingabenFehlerhaft;
         IsVerbucht = source.IsVerbucht;
      }

      /// <summary>
      /// Übernimmt nur die für den Client notwendigen Felder
      /// </summary>
      /// <param name="source"></param>
      public void CopyFrom(DataReisekostenReiseStamm source)
      {
         // On null input it clears instead of throwing, the same as the other overloads.
         if (source == null)
         {
            Clear();
            return;
         }

         // Bezeichnung, Mitarbeitername, Mitarbeiternummer and MitarbeiternummerBetrieb are not
         // assigned anywhere in this overload. They keep whatever this instance held before the
         // call, or "" and 0 right after construction.
         ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
         FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
         DatumVon = source.DatumVon;
         DatumBis = source.DatumBis;

         Reisezweck = source.Reisezweck;
         Reisenummer = source.Reisenummer;

         Startort = source.Startort;
         Zielort = source.Zielort;
         Kostenstelle2 = source.Kostenstelle2;

         BetragAuszahlen = source.BetragAuszahlen;
         IsFestgeschrieben = source.IsFestgeschrieben;
         IsEingabeAbgeschlossen = source.IsEingabeAbgeschlossen;
         IsEingabenFehlerhaft = source.IsEingabenFehlerhaft;
         IsVerbucht = source.IsVerbucht;
         DatumFestgeschrieben = source.DatumFestgeschrieben;
         DatumEingabeAbgeschlossen = source.DatumEingabeAbgeschlossen;
         DatumVerbucht = source.DatumVerbucht;
         DatumEingabenFehlerhaft = source.DatumEingabenFehlerhaft;
      }

      /// <summary>
      /// Only the head element is used. A null or empty list clears the instance rather than
      /// indexing into it.
      /// </summary>
      public void CopyFrom(System.Collections.Generic.List<DataReisekostenClientReiseVorlauf> liste)
      {
         if (liste == null || liste.Count < 1)
         {
            Clear();
            return;
         }

         // Items after index 0 are ignored, and a null head element is routed to Clear by the
         // single-instance overload.
         CopyFrom(liste[0]);
      }

      public int ReisekostenReiseStammLfdNr
      {
         get => _reisekostenReiseStammLfdNr;
         set => SetProperty(ref _reisekostenReiseStammLfdNr, value); 
      }

      public int FkInternetMandantMitarbeiterLfdNr
      {
         get => _fkInternetMandantMitarbeiterLfdNr;
         set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
      }

      public int Mitarbeiternummer
      {
         get => _mitarbeiternummer;
         set => SetProperty(ref _mitarbeiternummer, value);
      }

      public DateTime DatumVon
      {
         get => _datumVon;
         set => SetProperty(ref _datumVon, value); 
      }

      public DateTime DatumBis
      {
         get => _datumBis;
         set => SetProperty(ref _datumBis, value);
      }

      /// <summary>
      /// DefaultValueHandling.Include makes Json.NET write the string even when it is the declared
      /// default "". This keeps empty fields present in the serialized output.
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string Bezeichnung
      {
         get => _bezeichnung;
         set => SetProperty(ref _bezeichnung, value); 
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string Reisezweck
      {
         get => _reisezweck;
         set => SetProperty(ref _reisezweck, value); 
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string Reisenummer
      {
         get => _reisenummer;
         set => SetProperty(ref _reisenummer, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string Kostenstelle2
      { 
         get => _kostenstelle2;
         set => SetProperty(ref _kostenstelle2, value); 
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string Startort
      {
         get => _startort;
         set => SetProperty(ref _startort, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string Zielort
      {
         get => _zielort;
         set => SetProperty(ref _zielort, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string Mitarbeitername
      { 
         get => _mitarbeitername;
         set => SetProperty(ref _mitarbeitername, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string MitarbeiternummerBetrieb
      {
         get => _mitarbeiternummerBetrieb;
         set => SetProperty(ref _mitarbeiternummerBetrieb, value);
      }

      public decimal BetragAuszahlen
      {
         get => _betragAuszahlen;
         set => SetProperty(ref _betragAuszahlen, value);
      }

      public bool IsFestgeschrieben
      {
         get => _isFestgeschrieben;
         set => SetProperty(ref _isFestgeschrieben, value);
      }

      public bool IsEingabeAbgeschlossen
      {
         get => _isEingabeAbgeschlossen;
         set => SetProperty(ref _isEingabeAbgeschlossen, value);
      }

      public bool IsVerbucht
      {
         get => _isVerbucht;
         set => SetProperty(ref _isVerbucht, value);
      }

      public bool IsEingabenFehlerhaft
      {
         get => _isEingabenFehlerhaft;
         set => SetProperty(ref _isEingabenFehlerhaft, value);
      }

      public DateTime DatumFestgeschrieben
      {
         get => _datumFestgeschrieben;
         set => SetProperty(ref _datumFestgeschrieben, value);
      }

      public DateTime DatumEingabeAbgeschlossen
      {
         get => _datumEingabeAbgeschlossen;
         set => SetProperty(ref _datumEingabeAbgeschlossen, value);
      }

      public DateTime DatumVerbucht
      {
         get => _datumVerbucht;
         set => SetProperty(ref _datumVerbucht, value);
      }

      public DateTime DatumEingabenFehlerhaft
      {
         get => _datumEingabenFehlerhaft;
         set => SetProperty(ref _datumEingabenFehlerhaft, value);
      }

      /// <summary>
      /// Formats both dates with the short date pattern "d" of Culture, giving two-digit day and
      /// month separated by dots, such as "(dd.MM.yyyy - dd.MM.yyyy)". Because Culture is fixed,
      /// the result does not depend on the device's culture, and a cleared instance shows
      /// DateTime.MinValue in both slots.
      /// </summary>
      [JsonIgnore]
      public string TextSchwarz => string.Format(Culture, "({0:d} - {1:d})", DatumVon, DatumBis);

      /// <summary>
      /// Rebuilt on every read from the current Reisezweck, Startort and Zielort, so it always
      /// reflects the latest values. Because it is read-only and computed, it is ignored by JSON.
      /// </summary>
      [JsonIgnore]
      public string TextBlau
      {
         get
         {
            // IsNullOrWhiteSpace treats null, "" and blanks alike, so a Startort of "  " counts as
            // empty.
            var startortLeer = string.IsNullOrWhiteSpace(Startort);
            var reisezielLeer = string.IsNullOrWhiteSpace(Zielort);
            var reisezweckLeer = string.IsNullOrWhiteSpace(Reisezweck);

            // All three are filled: each is trimmed and joined. For example, Reisezweck " Messe ",
            // Startort "Bonn" and Zielort "Berlin" give "Messe : Bonn - Berlin".
            if (!startortLeer && !reisezielLeer && !reisezweckLeer)
            {
               return $"{Reisezweck.Trim()} : {Startort.Trim()} - {Zielort.Trim()}";
            }

            // With nothing filled the text is "", never null.
            if (reisezweckLeer && reisezielLeer && startortLeer)
            {
               return "";
            }

            // Without a purpose the text consists only of places: with both ends filled, Startort
            // "Bonn" and Zielort "Berlin" yield "Bonn - Berlin".
            if (reisezweckLeer)
            {
               if (!startortLeer && !reisezielLeer)
                  return $"{Startort.Trim()} - {Zielort.Trim()}";
               // At this point exactly one of the two places is filled, because the all-empty case
               // has already returned, so the concatenation yields just that one. For example,
               // only Zielort "Berlin" gives "Berlin". The null-conditional Trim turns a null or
               // blank partner into "".
               return $"{Startort?.Trim()}{Zielort?.Trim()}";
            }

            if (!startortLeer && !reisezielLeer)
            {
               return $"{Reisezweck.Trim()} : ({Startort.Trim()} - {Zielort.Trim()})";
            }

            // Reisezweck is filled and at least one place is empty, so the places go in
            // parentheses. Only Zielort "Berlin" gives "Messe : (Berlin)", and both places empty
            // give "Messe : ()".
            return $"{Reisezweck.Trim()} : ({Startort?.Trim()}{Zielort?.Trim()})";
         }
      }

      /// <summary>
      /// Creates a new de-DE CultureInfo on each read, independent of the thread's current culture,
      /// and TextSchwarz formats its dates with it.
      /// </summary>
      [JsonIgnore]
      public CultureInfo Culture => CultureInfo.CreateSpecificCulture("de-DE");
   }
}
