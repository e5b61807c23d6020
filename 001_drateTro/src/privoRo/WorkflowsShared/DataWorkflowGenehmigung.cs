/*
 * Stores an approval state from eGenehmigungStatus together with a timestamp, three text fields
 * and two number references. Clear sets the empty state, which the constructor and both CopyFrom
 * overloads use on missing input. The two computed flags read only GenehmigungStatus.
 * TableGenehmigungsStatus offers the statuses as selectable value/key pairs.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.WorkflowsShared
{
   public class DataWorkflowGenehmigung : BindableBase
   {
      public DataWorkflowGenehmigung()
      {
         Clear();
      }

      /// <summary>
      /// Strings are reset to "" rather than null, GenehmigtAm to DateTime.MinValue and the status
      /// to Unbekannt. After a reset, IsGenehmigt and IsAbgeschlussen are both false.
      /// </summary>
      public void Clear()
      {
         FkInternetMandantMitarbeiterLfdNr = 0;
         FkZugriffLoginLfdNr = 0;
         GenehmigtAm = DateTime.MinValue;
         GenehmigtDurch = "";
         GenehmigungStatus = eGenehmigungStatus.Unbekannt;
         Bemerkung = "";
         GenehmigungText = "";
      }

      /// <summary>
      /// There is no base part to copy here. Each of the seven fields that Clear resets is taken
      /// from the source, and a null source clears.
      /// </summary>
      public void CopyFrom(DataWorkflowGenehmigung source)
      {
         if (source == null)
         {
            Clear();
            return;
         }

          FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
          FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
          GenehmigtAm = source.GenehmigtAm;
          GenehmigtDurch = source.GenehmigtDurch;
          GenehmigungStatus = source.GenehmigungStatus;
          Bemerkung = source.Bemerkung;
          GenehmigungText = source.GenehmigungText;
      }

      /// <summary>
      /// Takes only liste[0]; a null or empty list clears. For example, a list with two approvals
      /// copies the first and drops the second.
      /// </summary>
      public void CopyFrom(List<DataWorkflowGenehmigung> liste)
      {
         if (liste == null || liste.Count < 1)
         {
            Clear();
            return;
         }

         CopyFrom(liste[0]);
      }

      public int FkInternetMandantMitarbeiterLfdNr
      {
         get { return fkInternetMandantMitarbeiterLfdNr; }
         set { SetProperty(ref fkInternetMandantMitarbeiterLfdNr, value); }
      }

      public int FkZugriffLoginLfdNr
      {
         get { return fkZugriffLoginLfdNr; }
         set { SetProperty(ref fkZugriffLoginLfdNr, value); }
      }

      public string GenehmigtDurch
      {
         get { return genehmigtDurch; }
         set { SetProperty(ref genehmigtDurch, value);}
      }

      public DateTime GenehmigtAm
      {
         get { return genehmigtAm; }
         set { SetProperty(ref genehmigtAm, value);}
      }

      public string Bemerkung
      {
         get { return bemerkung; }
         set { SetProperty(ref bemerkung, value); }
      }


      /// <summary>
      /// Erlaubt die Übergabe eines Textes aus dem (z.B.) die Genehmigung getroffen wird
      /// Beispiel: Bestätigung der Lohnabrechnung gemäß Sonderlogik Hybridrechner
      /// </summary>
      public string GenehmigungText
      {
         get { return genehmigungText; }
         set { SetProperty(ref genehmigungText, value); }
      }

      public eGenehmigungStatus GenehmigungStatus
      {
         get { return genehmigungStatus; }
         set { SetProperty(ref genehmigungStatus, value);}
      }

      public bool IsGenehmigt => GenehmigungStatus == eGenehmigungStatus.Genehmigt;
      
      /// <summary>
      /// True for Abgeschlossen and for Genehmigt. Abgelehnt, Unbearbeitet, Unbekannt and Ohne give
      /// false, so a rejected entry does not count as concluded here.
      /// </summary>
      public bool IsAbgeschlussen => GenehmigungStatus == eGenehmigungStatus.Abgeschlossen ||
                                     GenehmigungStatus == eGenehmigungStatus.Genehmigt;

      #region Click-Liste

      /// <summary>
      /// The =&gt; body builds a new list on every read, so edits to a returned list never reach
      /// later readers. It lists five of the six statuses; Ohne has no entry.
      /// </summary>
      [JsonIgnore]
      public static List<DataCombobox<eGenehmigungStatus>> TableGenehmigungsStatus =>
         new List<DataCombobox<eGenehmigungStatus>>
         {
            new DataCombobox<eGenehmigungStatus>() {Wert = eGenehmigungStatus.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<eGenehmigungStatus>() {Wert = eGenehmigungStatus.Genehmigt, BezeichnungKey = "Combobox-Genehmigt"},
            new DataCombobox<eGenehmigungStatus>() {Wert = eGenehmigungStatus.Abgelehnt, BezeichnungKey = "Combobox-Abgelehnt"},
            new DataCombobox<eGenehmigungStatus>() {Wert = eGenehmigungStatus.Unbearbeitet, BezeichnungKey = "Combobox-Unbearbeitet"},
            new DataCombobox<eGenehmigungStatus>() {Wert = eGenehmigungStatus.Abgeschlossen, BezeichnungKey = "Combobox-Abgeschlossen"}
         };
      #endregion

      /// <summary>
      /// Values follow declaration order starting at Unbekannt = 0, so inserting a member renumbers
      /// the members after it.
      /// </summary>
      public enum eGenehmigungStatus
      {
         Unbekannt,
         Unbearbeitet,
         Genehmigt,
         Abgelehnt,
         Abgeschlossen,
         Ohne
      }

      #region Felder
      
      /// <summary>
      /// These fields have no access modifier and are therefore private; they are assigned only
      /// through the SetProperty calls in the setters.
      /// </summary>
      int fkInternetMandantMitarbeiterLfdNr;
      int fkZugriffLoginLfdNr;
      string genehmigtDurch;
      DateTime genehmigtAm;
      string bemerkung;
      string genehmigungText;
      eGenehmigungStatus genehmigungStatus;
      #endregion
   }
}
