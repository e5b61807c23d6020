/*
 * Keeps a table of access rights per setting row and role, where each row holds 31 bindable access
 * slots and a role is matched to a slot by its position in Rollen. For JSON the slots are ignored,
 * and each row instead carries a dictionary keyed by role Nummer. OnSerializedMethod copies the
 * non-None slots into that dictionary, and OnDeserializedMethod rebuilds the slots from it, so
 * Rollen must keep the same order while the slots are in use. GetRolle and SetRolle give the
 * integer-indexed access to the slots that both conversion methods rely on.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Extras
{
   /// <summary>
   /// Container for the role settings: Rollen gives the order that maps a role to a slot index, and
   /// Zeilen holds the rows whose slots use that order.
   /// </summary>
   public class DataExtrasEinstellungenRolle
   {
      #region "Enumerationen"

      /// <summary>
      /// Kind of setting a row stands for. The values count up from 0 in declaration order, as the
      /// trailing notes show, so inserting a member in the middle changes the number of every later
      /// one.
      /// </summary>
      public enum eCode
      {
            Unbekannt                  // = 0
            , MitarbeiterAnlegen         // = 1
            , MitarbeiterAendern         // = 2
            , FeldStandard               // = 3
            , FeldIndividuell            // = 4
            , AnmerkungenZugriffsrechteNiedrig        // = 5
            , AnmerkungenZugriffsrechteHoch           // = 6
            , Dokumenttypgruppe          // = 7
            , Vorerfassung               // = 8
            , Dialoge                    // = 9
      }

      #endregion

      /// <summary>
      /// Both lists start empty rather than null, so the two conversion methods can loop over them
      /// right after construction.
      /// </summary>
      public DataExtrasEinstellungenRolle()
      {
         Zeilen = new List<DataExtrasEinstellungenRolleZeile>();
         Rollen = new List<DataExtrasRollenstammdaten>();
      }

      /// <summary>
      /// Hier werden die einzelnen Zugriffsrechte der Rollen aus Dictionary zugewiesen.
      /// </summary>
      public void OnDeserializedMethod()
      {
         // Rebuilds the slots of every row from its role-number dictionary. Rollen must already be
         // loaded, since a role's current position there picks its slot.
         foreach (DataExtrasEinstellungenRolleZeile zeile in Zeilen)
         {
            // Resets all 31 slots, 0 through 30, first, so a slot whose role has no dictionary
            // entry reads as None rather than keeping an old value.
            for (int rolle = 0; rolle <= 30; rolle++)
               zeile.SetRolle(rolle, MyGlobalEnums.eZugriff.None);

            // Each entry is matched against every role by Nummer; an entry whose number belongs to
            // no role is dropped without error.
            foreach (KeyValuePair<int, MyGlobalEnums.eZugriff> eintrag in zeile.ZugriffsrechteRolle)
            {
               // index counts positions in Rollen and becomes the slot number. With Rollen
               // numbered 7, 3, 9 and an entry keyed 3, the match is at position 1, so slot 1
               // (ZugriffRolle01) gets the value; a match on the first role lands in slot 0,
               // ZugriffRolleAlle.
               int index = 0;
               foreach (DataExtrasRollenstammdaten rolle in Rollen)
               {
                  // If several roles share the number, each of their slots is set; positions
                  // beyond 30 are passed to SetRolle, which ignores them.
                  if (rolle.Nummer == eintrag.Key)
                     zeile.SetRolle(index, eintrag.Value);

                  index++;
               }
            }
         }
      }

      /// <summary>
      /// Hier wird das Dictionary mit den einzelnen Zugriffsrechten der Rollen geschrieben.
      /// </summary>
      public void OnSerializedMethod()
      {
         // Turns the slots of every row back into the dictionary, the only form of these values
         // that is serialized, since the slots carry [JsonIgnore]; slot changes reach JSON only
         // through this step.
         foreach (DataExtrasEinstellungenRolleZeile zeile in Zeilen)
         {
            // Cleared first so that slots set back to None leave no stale entry behind.
            zeile.ZugriffsrechteRolle.Clear();
            // Only non-None slots are written, so None is the implied value for any role missing
            // from the dictionary, which matches the reset in OnDeserializedMethod.
            for (int rolle = 0; rolle <= 30; rolle++)
            {
               if (zeile.GetRolle(rolle) != MyGlobalEnums.eZugriff.None)
               {
                  // Walks Rollen to the position equal to the slot number and keys the entry by
                  // that role's Nummer. For example, slot 2 with Rollen numbered 7, 3, 9 is stored
                  // under 9. A slot with no role at its position, such as slot 5 when Rollen has
                  // three entries, is not written and its value is lost.
                  int index = 0;
                  foreach (DataExtrasRollenstammdaten eintrag in Rollen)
                  {
                     // Nummer must be unique within Rollen: if two set slots belong to roles with
                     // the same number, the second Dictionary.Add throws ArgumentException.
                     if (index == rolle)
                        zeile.ZugriffsrechteRolle.Add(eintrag.Nummer, zeile.GetRolle(rolle));

                     index++;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Role list whose order defines the slot mapping. Reordering it while the slots are in use,
      /// between OnDeserializedMethod and OnSerializedMethod, moves rights to other roles; the
      /// dictionary itself is keyed by Nummer and does not depend on order.
      /// </summary>
      public List<DataExtrasRollenstammdaten> Rollen { get; set; }
      /// <summary>
      /// Rows of the table, one per setting; each carries its own slots and its own dictionary.
      /// </summary>
      public List<DataExtrasEinstellungenRolleZeile> Zeilen { get; set; }

      /// <summary>
      /// One setting row: identifying data (Key, FeldStammdaten, Code, Bezeichnung) that is
      /// serialized directly, 31 access slots for binding that are not, and the dictionary that
      /// carries the slot values through JSON.
      /// </summary>
      public class DataExtrasEinstellungenRolleZeile: BindableBase
      {
         private int key;
         private MyGlobalEnums.eFeldStammdaten feldStammdaten;
         private DataExtrasEinstellungenRolle.eCode code;
         private string bezeichnung;

         /// <summary>
         /// Slot 0 (ZugriffRolleAlle) and slots 1 to 30 hold the access of the role at the same
         /// position in Rollen. The numbering here must stay in step with the switch cases in
         /// SetRolle and GetRolle.
         /// </summary>
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolleAlle;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle01;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle02;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle03;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle04;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle05;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle06;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle07;
         [JsonIgnore]
         public MyGlobalEnums.eZugriff zugriffRolle08;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle09;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle10;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle11;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle12;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle13;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle14;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle15;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle16;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle17;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle18;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle19;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle20;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle21;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle22;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle23;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle24;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle25;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle26;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle27;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle28;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle29;
         [JsonIgnore]
         private MyGlobalEnums.eZugriff zugriffRolle30;

         public DataExtrasEinstellungenRolleZeile()
         {
            // Created before Clear runs, because Clear empties this dictionary and would otherwise
            // hit null.
            ZugriffsrechteRolle = new Dictionary<int, MyGlobalEnums.eZugriff>();
            Clear();
         }

         /// <summary>
         /// Sets every property back to its starting value through the setters and empties the
         /// dictionary, so the row matches a newly constructed one.
         /// </summary>
         public void Clear()
         {
            Key = 0;
            FeldStammdaten = MyGlobalEnums.eFeldStammdaten.Unbekannt;
            Code = DataExtrasEinstellungenRolle.eCode.Unbekannt;
            Bezeichnung = "";
            ZugriffRolleAlle = MyGlobalEnums.eZugriff.None;
            ZugriffRolle01 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle02 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle03 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle04 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle05 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle06 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle07 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle08 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle09 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle10 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle11 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle12 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle13 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle14 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle15 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle16 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle17 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle18 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle19 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle20 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle21 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle22 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle23 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle24 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle25 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle26 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle27 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle28 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle29 = MyGlobalEnums.eZugriff.None;
            ZugriffRolle30 = MyGlobalEnums.eZugriff.None;

            // Emptied too, so a cleared row has no role entries left for OnDeserializedMethod to
            // apply.
            ZugriffsrechteRolle.Clear();
         }

         /// <summary>
         /// Hier wird die Rolle gesetzt.
         /// </summary>
         public void SetRolle(int rolle, MyGlobalEnums.eZugriff zugriff)
         {
            // Maps a slot number to its property: 0 is ZugriffRolleAlle and 1 to 30 are the
            // numbered slots. Any other number matches no case and the call does nothing, so
            // callers get no error for an out-of-range index.
            switch (rolle)
            {
               case 0:
                  ZugriffRolleAlle = zugriff;
                  break;
               case 1:
                  ZugriffRolle01 = zugriff;
                  break;
               case 2:
                  ZugriffRolle02 = zugriff;
                  break;
               case 3:
                  ZugriffRolle03 = zugriff;
                  break;
               case 4:
                  ZugriffRolle04 = zugriff;
                  break;
               case 5:
                  ZugriffRolle05 = zugriff;
                  break;
               case 6:
                  ZugriffRolle06 = zugriff;
                  break;
               case 7:
                  ZugriffRolle07 = zugriff;
                  break;
               case 8:
                  ZugriffRolle08 = zugriff;
                  break;
               case 9:
                  ZugriffRolle09 = zugriff;
                  break;
               case 10:
                  ZugriffRolle10 = zugriff;
                  break;
               case 11:
                  ZugriffRolle11 = zugriff;
                  break;
               case 12:
                  ZugriffRolle12 = zugriff;
                  break;
               case 13:
                  ZugriffRolle13 = zugriff;
                  break;
               case 14:
                  ZugriffRolle14 = zugriff;
                  break;
               case 15:
                  ZugriffRolle15 = zugriff;
                  break;
               case 16:
                  ZugriffRolle16 = zugriff;
                  break;
               case 17:
                  ZugriffRolle17 = zugriff;
                  break;
               case 18:
                  ZugriffRolle18 = zugriff;
                  break;
               case 19:
                  ZugriffRolle19 = zugriff;
                  break;
               case 20:
                  ZugriffRolle20 = zugriff;
                  break;
               case 21:
                  ZugriffRolle21 = zugriff;
                  break;
               case 22:
                  ZugriffRolle22 = zugriff;
                  break;
               case 23:
                  ZugriffRolle23 = zugriff;
                  break;
               case 24:
                  ZugriffRolle24 = zugriff;
                  break;
               case 25:
                  ZugriffRolle25 = zugriff;
                  break;
               case 26:
                  ZugriffRolle26 = zugriff;
                  break;
               case 27:
                  ZugriffRolle27 = zugriff;
                  break;
               case 28:
                  ZugriffRolle28 = zugriff;
                  break;
               case 29:
                  ZugriffRolle29 = zugriff;
                  break;
               case 30:
                  ZugriffRolle30 = zugriff;
                  break;
            }
         }

         /// <summary>
         /// Hier wird die Rolle zurückgegeben.
         /// </summary>
         public MyGlobalEnums.eZugriff GetRolle(int rolle)
         {
            // Reverse of SetRolle, using the same numbering.
            switch (rolle)
            {
               case 0:
                  return ZugriffRolleAlle;
               case 1:
                  return ZugriffRolle01;
               case 2:
                  return ZugriffRolle02;
               case 3:
                  return ZugriffRolle03;
               case 4:
                  return ZugriffRolle04;
               case 5:
                  return ZugriffRolle05;
               case 6:
                  return ZugriffRolle06;
               case 7:
                  return ZugriffRolle07;
               case 8:
                  return ZugriffRolle08;
               case 9:
                  return ZugriffRolle09;
               case 10:
                  return ZugriffRolle10;
               case 11:
                  return ZugriffRolle11;
               case 12:
                  return ZugriffRolle12;
               case 13:
                  return ZugriffRolle13;
               case 14:
                  return ZugriffRolle14;
               case 15:
                  return ZugriffRolle15;
               case 16:
                  return ZugriffRolle16;
               case 17:
                  return ZugriffRolle17;
               case 18:
                  return ZugriffRolle18;
               case 19:
                  return ZugriffRolle19;
               case 20:
                  return ZugriffRolle20;
               case 21:
                  return ZugriffRolle21;
               case 22:
                  return ZugriffRolle22;
               case 23:
                  return ZugriffRolle23;
               case 24:
                  return ZugriffRolle24;
               case 25:
                  return ZugriffRolle25;
               case 26:
                  return ZugriffRolle26;
               case 27:
                  return ZugriffRolle27;
               case 28:
                  return ZugriffRolle28;
               case 29:
                  return ZugriffRolle29;
               case 30:
                  return ZugriffRolle30;
               // Numbers outside 0 to 30 read as None, so they look the same as a slot without
               // access.
               default:
                  return MyGlobalEnums.eZugriff.None;
            }
         }

         // Properties
         public int Key { get { return key; } set => SetProperty(ref key, value); }
         /// <summary>
         /// Key, FeldStammdaten, Code and Bezeichnung have no [JsonIgnore] and are written to JSON
         /// as they are, unlike the slot properties below.
         /// </summary>
         public MyGlobalEnums.eFeldStammdaten FeldStammdaten { get { return feldStammdaten; } set => SetProperty(ref feldStammdaten, value); }
         public DataExtrasEinstellungenRolle.eCode Code { get { return code; } set => SetProperty(ref code, value); }
         public string Bezeichnung { get { return bezeichnung; } set => SetProperty(ref bezeichnung, value); }
         /// <summary>
         /// Slot 0, which OnDeserializedMethod fills from the first role in Rollen.
         /// </summary>
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolleAlle { get { return zugriffRolleAlle; } set => SetProperty(ref zugriffRolleAlle, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle01 { get { return zugriffRolle01; } set => SetProperty(ref zugriffRolle01, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle02 { get { return zugriffRolle02; } set => SetProperty(ref zugriffRolle02, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle03 { get { return zugriffRolle03; } set => SetProperty(ref zugriffRolle03, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle04 { get { return zugriffRolle04; } set => SetProperty(ref zugriffRolle04, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle05 { get { return zugriffRolle05; } set => SetProperty(ref zugriffRolle05, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle06 { get { return zugriffRolle06; } set => SetProperty(ref zugriffRolle06, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle07 { get { return zugriffRolle07; } set => SetProperty(ref zugriffRolle07, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle08 { get { return zugriffRolle08; } set => SetProperty(ref zugriffRolle08, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle09 { get { return zugriffRolle09; } set => SetProperty(ref zugriffRolle09, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle10 { get { return zugriffRolle10; } set => SetProperty(ref zugriffRolle10, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle11 { get { return zugriffRolle11; } set => SetProperty(ref zugriffRolle11, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle12 { get { return zugriffRolle12; } set => SetProperty(ref zugriffRolle12, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle13 { get { return zugriffRolle13; } set => SetProperty(ref zugriffRolle13, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle14 { get { return zugriffRolle14; } set => SetProperty(ref zugriffRolle14, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle15 { get { return zugriffRolle15; } set => SetProperty(ref zugriffRolle15, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle16 { get { return zugriffRolle16; } set => SetProperty(ref zugriffRolle16, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle17 { get { return zugriffRolle17; } set => SetProperty(ref zugriffRolle17, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle18 { get { return zugriffRolle18; } set => SetProperty(ref zugriffRolle18, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle19 { get { return zugriffRolle19; } set => SetProperty(ref zugriffRolle19, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle20 { get { return zugriffRolle20; } set => SetProperty(ref zugriffRolle20, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle21 { get { return zugriffRolle21; } set => SetProperty(ref zugriffRolle21, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle22 { get { return zugriffRolle22; } set => SetProperty(ref zugriffRolle22, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle23 { get { return zugriffRolle23; } set => SetProperty(ref zugriffRolle23, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle24 { get { return zugriffRolle24; } set => SetProperty(ref zugriffRolle24, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle25 { get { return zugriffRolle25; } set => SetProperty(ref zugriffRolle25, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle26 { get { return zugriffRolle26; } set => SetProperty(ref zugriffRolle26, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle27 { get { return zugriffRolle27; } set => SetProperty(ref zugriffRolle27, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle28 { get { return zugriffRolle28; } set => SetProperty(ref zugriffRolle28, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle29 { get { return zugriffRolle29; } set => SetProperty(ref zugriffRolle29, value); }
         [JsonIgnore]
         public MyGlobalEnums.eZugriff ZugriffRolle30 { get { return zugriffRolle30; } set => SetProperty(ref zugriffRolle30, value); }

         /// <summary>
         /// Maps role Nummer to access and is the only form of the slot values written to JSON.
         /// OnSerializedMethod fills it and OnDeserializedMethod reads it, so it goes stale
         /// whenever a slot changes in between.
         /// </summary>
         public Dictionary<int, MyGlobalEnums.eZugriff> ZugriffsrechteRolle { get; set; }
      }

      // Comboboxen
      public static List<DataCombobox<MyGlobalEnums.eFeldStammdatenGruppe>> TableFeldStammdatenGruppe
      {
         get
         {
            // Built anew on each get, so every caller receives its own list. It holds two entries,
            // Unbekannt and Personaldaten, each paired with a BezeichnungKey string.
            return new List<DataCombobox<MyGlobalEnums.eFeldStammdatenGruppe>>
            {
               new DataCombobox<MyGlobalEnums.eFeldStammdatenGruppe>() { Wert = MyGlobalEnums.eFeldStammdatenGruppe.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" }
               , new DataCombobox<MyGlobalEnums.eFeldStammdatenGruppe>() { Wert = MyGlobalEnums.eFeldStammdatenGruppe.Personaldaten, BezeichnungKey = "Combobox-Personaldaten" }
            };
         }
      }

   }
}
