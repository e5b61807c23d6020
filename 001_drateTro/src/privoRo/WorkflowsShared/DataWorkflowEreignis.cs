/*
 * Holds one workflow event record on top of the named base BindableBaseBezeichnung: a kind from
 * eEreignisArt, a display window, an event date, several foreign-key numbers and a string key.
 * Clear sets the empty state. The constructor uses it, and so do both CopyFrom overloads when they
 * get missing input. CopyFrom copies the base part first and then each own field. The Newtonsoft
 * attributes leave default-valued members out of JSON. Because the constructor runs Clear with
 * those same defaults, a record read back from such JSON has the omitted members at their cleared
 * values.
 */
using System;
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace privoRo.WorkflowsShared
{
   public class DataWorkflowEreignis : BindableBaseBezeichnung 
   {
      /// <summary>
      /// Unbekannt is member 0. It is the value Clear sets and the one DefaultValueHandling.Ignore
      /// leaves out of JSON. ArtEreignis is written by name through StringEnumConverter, so
      /// renaming a member changes the JSON text, while inserting one shifts the numeric values of
      /// the members after it.
      /// </summary>
      public enum eEreignisArt
      {
         Unbekannt,
         Geburtstag,
         Jubilaeum,
         EndeProbezeit,
         EndeBefristungArbeitsverhaeltnis,
         EintrittMitarbeiter,
         AustrittMitarbeiter
      }

      public DataWorkflowEreignis()
      {
         Clear();
      }

      /// <summary>
      /// Resets the base part through ClearBezeichnung, then sets every own field to its default.
      /// Because the method is virtual, an override in a subclass also runs from this class's
      /// constructor, before that subclass's constructor body.
      /// </summary>
      public virtual void Clear()
      {
         ClearBezeichnung();
         WorkflowEreignisLfdNr = 0;
         ArtEreignis = eEreignisArt.Unbekannt;
         // new DateTime() equals DateTime.MinValue. Both display bounds and DatumEreignis
         // therefore start at the same value and are left out of JSON while unset.
         EreignisAnzeigenVon = new DateTime();
         EreignisAnzeigenBis = new DateTime();
         DatumEreignis = DateTime.MinValue;
         FkMandantLfdNr = 0;
         FkWorkflowInstanceLfdNr = 0;
         FkZugriffReadMandantLfdNr = 0;
         FkZugriffReadBridalorMandantGruppeLfdNr = 0;
         FkZugriffReadInternetLohnMitarbeiterLfdNr = 0;
         FkZugriffReadBridalorFunktionmatrixTeamLfdNr = 0;
         FkInternetMandantMitarbeiterLfdNr = 0;
         WorkflowEreignisKey = null;
      }

      /// <summary>
      /// A null source clears instead of throwing. Otherwise the base part is copied first and then
      /// every field that Clear resets is overwritten, so Clear and this method must gain a new
      /// field together.
      /// </summary>
      public void CopyFrom(DataWorkflowEreignis source)
      {
         if (source == null)
         {
            Clear(); 
            return;
         }
         
         base.CopyFrom(source);
         WorkflowEreignisLfdNr = source.WorkflowEreignisLfdNr;
         ArtEreignis = source.ArtEreignis;
         EreignisAnzeigenVon = source.EreignisAnzeigenVon;
         EreignisAnzeigenBis = source.EreignisAnzeigenBis;
         DatumEreignis = source.DatumEreignis;
         FkMandantLfdNr = source.FkMandantLfdNr;
         FkWorkflowInstanceLfdNr = source.FkWorkflowInstanceLfdNr;
         FkZugriffReadMandantLfdNr = source.FkZugriffReadMandantLfdNr;
         FkZugriffReadBridalorMandantGruppeLfdNr = source.FkZugriffReadBridalorMandantGruppeLfdNr;
         FkZugriffReadInternetLohnMitarbeiterLfdNr = source.FkZugriffReadInternetLohnMitarbeiterLfdNr;
         FkZugriffReadBridalorFunktionmatrixTeamLfdNr = source.FkZugriffReadBridalorFunktionmatrixTeamLfdNr;
         FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
         WorkflowEreignisKey = source.WorkflowEreignisKey;
         
      }

      /// <summary>
      /// Only the first element is taken: a list of three records copies liste[0] and ignores the
      /// other two. A null or empty list clears, and so does a null first element, through the
      /// single-record overload.
      /// </summary>
      public void CopyFrom(System.Collections.Generic.List<DataWorkflowEreignis> liste)
      {
         if (liste == null || liste.Count < 1)
         {
            Clear(); 
            return;
         }

         CopyFrom(liste[0]);
      }

      /// <summary>
      /// Daten-Satz der SQL-Datenbank
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int WorkflowEreignisLfdNr
      {
         get { return _workflowEreignisLfdNr; }
         set { SetProperty(ref _workflowEreignisLfdNr, value); }
      }

      /// <summary>
      /// StringEnumConverter writes the kind as its name, for example "Geburtstag" instead of 1.
      /// Unbekannt is still omitted because it is the default.
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      [JsonConverter(typeof(StringEnumConverter))]
      public eEreignisArt ArtEreignis
      {
         get { return _artEreignis; }
         set { SetProperty(ref _artEreignis, value); }
      }
       
      /// <summary>
      /// Beginn des Anzeigens eines Ereignisses
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]   
      public DateTime EreignisAnzeigenVon
      {
         get { return _ereignisAnzeigenVon; }
         set { SetProperty(ref _ereignisAnzeigenVon, value); }
      }

      /// <summary>
      /// Ende des Anzeigens eines Ereignisses 
      /// </summary>     
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public DateTime EreignisAnzeigenBis
      {
         get { return _ereignisAnzeigenBis; }
         set { SetProperty(ref _ereignisAnzeigenBis, value); }
      }

      /// <summary>
      /// Datum zu diesem Ereignis (z.B. Geburtstag selbst)
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public DateTime DatumEreignis
      {
         get { return _datumEreignis; }
         set { SetProperty(ref _datumEreignis, value); }
      }

      /// <summary>
      /// Every Fk...LfdNr value uses 0 for no reference. That is the value Clear sets and the one
      /// left out of JSON.
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int FkMandantLfdNr
      {
         get { return _fkMandantLfdNr; }
         set { SetProperty(ref _fkMandantLfdNr, value); }
      }

      /// <summary>
      /// Referenz auf den Workflow
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int FkWorkflowInstanceLfdNr
      {
         get { return _fkWorkflowInstanceLfdNr; }
         set { SetProperty(ref _fkWorkflowInstanceLfdNr, value); }
      }

      /// <summary>
      /// Referenz auf den Mitarbeiter im Internet-Mandanten Auf wessen Datum geht dieses Ereignis, z.B. Geburtstags, Eintritt
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int FkInternetMandantMitarbeiterLfdNr
      {
         get { return _fkInternetMandantMitarbeiterLfdNr; }
         set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int FkZugriffReadMandantLfdNr
      {
         get { return _fkZugriffReadMandantLfdNr; }
         set { SetProperty(ref _fkZugriffReadMandantLfdNr, value); }
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int FkZugriffReadBridalorMandantGruppeLfdNr
      {
         get { return _fkZugriffReadBridalorMandantGruppeLfdNr; }
         set { SetProperty(ref _fkZugriffReadBridalorMandantGruppeLfdNr, value); }
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int FkZugriffReadInternetLohnMitarbeiterLfdNr
      {
         get { return _fkZugriffReadInternetLohnMitarbeiterLfdNr; }
         set { SetProperty(ref _fkZugriffReadInternetLohnMitarbeiterLfdNr, value); }
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public int FkZugriffReadBridalorFunktionmatrixTeamLfdNr
      {
         get { return _fkZugriffReadBridalorFunktionmatrixTeamLfdNr; }
         set { SetProperty(ref _fkZugriffReadBridalorFunktionmatrixTeamLfdNr, value); }
      }

      /// <summary>
      /// Null after Clear, and null is omitted from JSON; an empty string would be written.
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
      public string WorkflowEreignisKey
      {
         get { return _workflowEreignisKey; }
         set { SetProperty(ref _workflowEreignisKey, value); }
      }

      #region Felder

      /// <summary>
      /// Read and written only through the properties above, whose setters route every assignment
      /// through SetProperty; none of these fields carries a JSON attribute.
      /// </summary>
      private DateTime _ereignisAnzeigenVon;
      private DateTime _ereignisAnzeigenBis;
      private DateTime _datumEreignis;
      private int _fkMandantLfdNr;
      private int _fkWorkflowInstanceLfdNr;
      private int _fkZugriffReadMandantLfdNr;
      private int _fkZugriffReadBridalorMandantGruppeLfdNr;
      private int _fkZugriffReadInternetLohnMitarbeiterLfdNr;
      private int _fkZugriffReadBridalorFunktionmatrixTeamLfdNr;
      private int _fkInternetMandantMitarbeiterLfdNr;
      private int _workflowEreignisLfdNr;
      private eEreignisArt _artEreignis;
      private string _workflowEreignisKey;

      #endregion

   }  

}
