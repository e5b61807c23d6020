/*
 * Builds a short comma-separated summary of a report field's settings. When the field refers to an
 * aggregation or absence category, it also sets the field's global label from that category. The
 * static constructor fetches two translated headings once, and the single extension method reuses
 * them on every call. The method rebuilds the summary from empty each time, so it can be run again
 * after any setting changes. The optional category lists turn stored category numbers into
 * readable names.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace drateTro.DataLohn.Auswertungen.Einstellungen
{
    public static class DataLohnAuswertungEinstellungenFeldExtension
    {
	    /// <summary>
	    /// Runs once before the class is first used, so both headings hold whatever translation was
	    /// returned then. The properties have no setter, so a later language change does not update
	    /// them.
	    /// </summary>
	    static DataLohnAuswertungEinstellungenFeldExtension()
	    {
		    GlobalHeaderBenutzerfilter = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-Benutzerfilter");
		    GlobalHeaderSpalteAusblenden = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-SpalteAusblenden");
	    }

        public static string GlobalHeaderBenutzerfilter { get; }

        public static string GlobalHeaderSpalteAusblenden { get; }

        /// <summary>
        /// Both lists are optional. When a list is null, the matching category number is written as
        /// a raw number and the label falls back to FeldName.
        /// </summary>
        public static void UpdateEinstellungenAnzeigenName(this DataLohnAuswertungEinstellungenFeld feld, List<DataLohnAggregationKategorie> listKategorien = null, List<DataLohnFehlzeitenKategorie> fehlzeitenKategorien = null)
	    {
		    // Computed before the summary is reset. It is true only if the category-selection flag
		    // is set and the origin is one of the two Lohnarten aggregation sources. Later it
		    // decides whether FeldAggregationHerkunftLohnart is appended.
		    var isFeldKategorieAuswaehlen = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FeldKategorieAuswaehlen) &&
                (feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenIstZuordnungsmonat ||
                        feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenIstAbrechnungsmonat);
		    
		    feld.EinstellungenAnzeigenName = "";
            // The cast compares the whole flag value with zero, so any single set flag makes this
            // true.
            feld.IsEinstellungenAnzeigen = (uint)feld.EinstellungenAnzeigen != 0;
		    if (feld.IsFilterBenutzer)
                feld.EinstellungenAnzeigenName += GlobalHeaderBenutzerfilter + ",";
		    if (feld.IsSpalteAusblenden)
                feld.EinstellungenAnzeigenName += GlobalHeaderSpalteAusblenden + ",";
		    if (feld.IsUmrechnungVollzeitaequivalent)
			    feld.EinstellungenAnzeigenName += "IsUmrechnungVollzeitaequivalent" + ",";
		    // Enum values are appended by their member names. For example, an aggregation other
		    // than Ohne adds its own name followed by a comma.
		    if (feld.FeldAggregation != MyGlobalEnums.eFeldAggregationBerechnen.Ohne)
			    feld.EinstellungenAnzeigenName += feld.FeldAggregation + ",";
		    if (feld.FeldAggregationFilter != MyGlobalEnums.eFeldAggregationFilter.Keiner)
			    feld.EinstellungenAnzeigenName += feld.FeldAggregationFilter + ",";
		    if (feld.FeldAggregationSubFilter != MyGlobalEnums.eFeldAggregationSubFilter.Keiner)
			    feld.EinstellungenAnzeigenName += feld.FeldAggregationSubFilter + ",";
		    if (feld.ZeileAggregation != MyGlobalEnums.eZeileAggregationBerechnen.Ohne)
			    feld.EinstellungenAnzeigenName += feld.ZeileAggregation + ",";
		    if (feld.FeldAggregationHerkunft != MyGlobalEnums.eFeldAggregationHerkunft.Keine)
			    feld.EinstellungenAnzeigenName += feld.FeldAggregationHerkunft + ",";
		    if (feld.FkDatevLohnAggregationKategorieLfdNr > 0)
		    {
			    if (listKategorien != null)
			    {
				    // If no category has this number, kat is null: only a space and a comma are
				    // appended, and the label falls back to FeldName.
				    var kat = listKategorien.FirstOrDefault(a => a.DatevLohnAggregationKategorieLfdNr == feld.FkDatevLohnAggregationKategorieLfdNr);
				    feld.EinstellungenAnzeigenName = feld.EinstellungenAnzeigenName + kat?.Nummer + " " + kat?.BezeichnungGlobal + ",";
				    feld.SetBezeichnungGlobal(privoRo.Global.MyGlobal.Sprache, kat?.BezeichnungGlobal ?? feld.FeldName);
				}
			    else
			    {
				    feld.EinstellungenAnzeigenName += feld.FkDatevLohnAggregationKategorieLfdNr + ",";
				    feld.SetBezeichnungGlobal(privoRo.Global.MyGlobal.Sprache, feld.FeldName);

			    }
		    }

		    if (isFeldKategorieAuswaehlen)
			    feld.EinstellungenAnzeigenName += feld.FeldAggregationHerkunftLohnart + ",";
		    // Handled after the aggregation category, so when both numbers are set,
		    // SetBezeichnungGlobal is called a second time, here, with the absence category's
		    // name.
		    if (feld.FkDatevLohnFehlzeitenKategorieLfdNr > 0)
		    {
			    if (fehlzeitenKategorien != null)
			    {
				    // Same lookup as for the aggregation category, matched on the absence
				    // category's own running number.
				    var kat = fehlzeitenKategorien.FirstOrDefault(a => a.DatevLohnFehlzeitenKategorieLfdNr == feld.FkDatevLohnFehlzeitenKategorieLfdNr);
				    feld.EinstellungenAnzeigenName = feld.EinstellungenAnzeigenName + kat?.Nummer + " " + kat?.BezeichnungGlobal + ",";
				    feld.SetBezeichnungGlobal(privoRo.Global.MyGlobal.Sprache, kat?.BezeichnungGlobal ?? feld.FeldName);
			    }
			    else
			    {
				    feld.EinstellungenAnzeigenName += feld.FkDatevLohnFehlzeitenKategorieLfdNr + ",";
				    feld.SetBezeichnungGlobal(privoRo.Global.MyGlobal.Sprache, feld.FeldName);
			    }
            }
		    // Trim removes commas only at both ends. For example, "A,B," becomes "A,B", and a
		    // summary with nothing appended stays an empty string.
		    feld.EinstellungenAnzeigenName = feld.EinstellungenAnzeigenName.Trim(',');
        }
    }
}
