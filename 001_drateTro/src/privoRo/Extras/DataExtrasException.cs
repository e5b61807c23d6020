/*
 * Plain record of one error entry, holding user, login number, time, the Abfrage and Fehlermeldung
 * texts and a server flag; the constructor gives every property a non-null starting value.
 */
using System;

namespace privoRo.Extras
{
   public class DataExtrasException
   {
      public DataExtrasException()
      {
         PrimaryKey = 0;
         ZugriffLoginLfdNr = 0;
         Benutzername = "";
         DatumUhrzeit = DateTime.MinValue;
         Abfrage = "";
         Fehlermeldung = "";
         IsServerException = false;
      }

      public bool IsServerException { get; set; }
      public int PrimaryKey { get; set; }
      public int ZugriffLoginLfdNr { get; set; }
      public string Benutzername { get; set; }
      public DateTime DatumUhrzeit { get; set; }
      public string Abfrage { get; set; }
      public string Fehlermeldung { get; set; }
   }
}
