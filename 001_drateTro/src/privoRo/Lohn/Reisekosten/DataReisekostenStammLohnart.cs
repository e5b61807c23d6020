/*
 * Holds one record made of three integer ids, an eSonderfunktion value, a number and two texts,
 * plus two static selection tables of eSonderfunktion values. The values live in private fields
 * behind properties whose setters go through the BindableBase helpers SetProperty and
 * SetPropertyEx. The constructor starts from Clear, and the two CopyFrom overloads overwrite every
 * stored property from another record or from the first record of a list, falling back to Clear
 * when there is nothing to copy. RowBackground has no storage and is worked out from NummerLohnart
 * on each read. TableSonderfunktionLohn and TableSonderfunktionFibu each build a fresh list
 * pairing enum members with text keys; they share 40 members and differ in a few.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// Implements IGridViewRowColor only through RowBackground; the rest is plain state plus the
    /// reset and copy methods. Because every setter routes through the base class helpers, changes
    /// made by Clear and CopyFrom take the same path as changes made one property at a time.
    /// </summary>
    public class DataReisekostenStammLohnart : BindableBase, IGridViewRowColor
    {
        /// <summary>
        /// The three integer ids start at 0 from the field defaults and are set to 0 again by
        /// Clear. No member of this class checks their range, so 0 or negative values are held as
        /// given.
        /// </summary>
        private int _reisekostenStammLohnartLfdNr;
        private int _fkMandantLfdNr;
        private int _fkReisekostenStammKostenartLfdNr;
        /// <summary>
        /// Starts as the enum's default value, which is Unbekannt because Unbekannt is the first
        /// member and so has the value 0.
        /// </summary>
        private eSonderfunktion _sonderfunktion;
        /// <summary>
        /// The only field that feeds a derived value. RowBackground reads NummerLohnart on every
        /// access, so changing this number changes the row colour without any colour being stored.
        /// </summary>
        private int _nummerLohnart;
        /// <summary>
        /// Both texts start as empty strings here and again in Clear, so a freshly built record
        /// holds empty strings rather than null.
        /// </summary>
        private string _bezeichnungEintrag = "";
        private string _bezeichnungLohnart = "";

        /// <summary>
        /// Calls Clear rather than relying on the field initializers alone. The starting state is
        /// then defined in one place and matches the state after any later Clear.
        /// </summary>
        public DataReisekostenStammLohnart()
        {
            Clear();
        }

        /// <summary>
        /// Sets every stored property back to its starting value: the ids and NummerLohnart to 0,
        /// Sonderfunktion to Unbekannt and both texts to empty strings. Both CopyFrom overloads use
        /// it as their result for null or empty input, so a record that received nothing usable
        /// looks exactly like a new one.
        /// </summary>
        public void Clear()
        {
            ReisekostenStammLohnartLfdNr = 0;
            FkMandantLfdNr = 0;
            FkReisekostenStammKostenartLfdNr = 0;
            // Set explicitly even though Unbekannt is also the enum default, so Clear also undoes
            // any earlier Sonderfunktion assignment.
            Sonderfunktion = eSonderfunktion.Unbekannt;
            // With NummerLohnart at 0, RowBackground reads SchriftGrau after a Clear, because 0 is
            // below the threshold of 1.
            NummerLohnart = 0;
            BezeichnungEintrag = "";
            BezeichnungLohnart = "";
        }

        /// <summary>
        /// Overwrites all seven stored properties with the values of source, in the same order as
        /// Clear, so the two methods cover the same set. A property added to the class has to be
        /// added to both, or copies and resets would leave it untouched. RowBackground is not
        /// copied because it is recomputed from NummerLohnart.
        /// </summary>
        public void CopyFrom(DataReisekostenStammLohnart source)
        {
            // A null source does not throw; the record is reset instead, so passing null is a way
            // to empty it.
            if (source == null)
            {
                Clear();
                return;
            }

            // Assignments go through the public setters, not the fields, so each one passes
            // through SetProperty or SetPropertyEx just as a single edit would. Strings are
            // immutable, so sharing them with source leaves the two records independent.
            ReisekostenStammLohnartLfdNr = source.ReisekostenStammLohnartLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkReisekostenStammKostenartLfdNr = source.FkReisekostenStammKostenartLfdNr;
            // Sonderfunktion is copied as the enum value itself, so values that neither static
            // table offers, such as Kostenart or Unbekannt, pass through unchanged.
            Sonderfunktion = source.Sonderfunktion;
            // Copying NummerLohnart also carries over the row colour, since RowBackground derives
            // from it. For example, copying from a source with NummerLohnart 0 makes this record
            // read SchriftGrau afterwards.
            NummerLohnart = source.NummerLohnart;
            BezeichnungEintrag = source.BezeichnungEintrag;
            BezeichnungLohnart = source.BezeichnungLohnart;
        }

        /// <summary>
        /// Takes a list but copies from at most one element, the first. All further elements are
        /// ignored, so for a list of three records only liste[0] ends up in this instance.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammLohnart> liste)
        {
            // The null test comes first, so the short-circuit keeps Count from being read on a
            // null list; Count < 1 then covers the empty list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // If liste[0] is itself null, the single-record overload sees null and calls Clear. A
            // list holding one null entry therefore gives the same result as an empty list.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// ReisekostenStammLohnartLfdNr, FkMandantLfdNr, FkReisekostenStammKostenartLfdNr,
        /// Sonderfunktion and the two text properties follow the same pattern. The getter returns
        /// the field, and the setter passes the field by reference to SetProperty, which, apart
        /// from the initializer, is the only place the field can change.
        /// </summary>
        public int ReisekostenStammLohnartLfdNr
        {
            get { return _reisekostenStammLohnartLfdNr; }
            set { SetProperty(ref _reisekostenStammLohnartLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkReisekostenStammKostenartLfdNr
        {
            get { return _fkReisekostenStammKostenartLfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostenartLfdNr, value); }
        }

        public eSonderfunktion Sonderfunktion
        {
            get { return _sonderfunktion; }
            set { SetProperty(ref _sonderfunktion, value); }
        }

        /// <summary>
        /// Unlike the other properties it uses SetPropertyEx and passes the name RowBackground
        /// along. RowBackground has no field of its own and depends on this number, so a change
        /// here is a change to it as well.
        /// </summary>
        public int NummerLohnart
        {
            get { return _nummerLohnart; }
            set { SetPropertyEx(ref _nummerLohnart, value, "RowBackground", null, null); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it
        /// equals the declared default of an empty string, so an empty text still appears in
        /// serialized output. The DefaultValue attribute only records what that default is.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungEintrag
        {
            get { return _bezeichnungEintrag; }
            set { SetProperty(ref _bezeichnungEintrag, value); }
        }

        /// <summary>
        /// Same serialization settings as BezeichnungEintrag: the empty-string default is declared
        /// but not used to drop the value from the output.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungLohnart
        {
            get { return _bezeichnungLohnart; }
            set { SetProperty(ref _bezeichnungLohnart, value); }
        }

        #region IGridViewRowColor

        /// <summary>
        /// Computed from NummerLohnart on each read and excluded from JSON, so the colour is
        /// neither stored nor round-tripped; only the number behind it is.
        /// </summary>
        [JsonIgnore]
        public MyGlobalEnums.eColor RowBackground
        {
            get
            {
                // Numbers below 1 count as unset. Zero and any negative value give SchriftGrau,
                // while 1 and above give Schwarz; for example NummerLohnart 0 yields SchriftGrau
                // and NummerLohnart 12 yields Schwarz.
                if (NummerLohnart < 1)
                {
                    return MyGlobalEnums.eColor.SchriftGrau;
                }

                return MyGlobalEnums.eColor.Schwarz;
            }
            // Whatever value is assigned is dropped, so the next read again returns the colour
            // derived from NummerLohnart.
            set
            {
                //nothing to do, just RowBackground implementation made for binding
            }
        }

        #endregion

        /// <summary>
        /// Builds the Lohn selection list: 42 entries, each pairing one eSonderfunktion member with
        /// a text key. Unbekannt, Kostenart, Aufteilungskonto and the Verrechnung members
        /// AbbuchungFirma, BarFirma, KreditkarteFirma, EcKarteFirma, OhneZahlungsart and Vorschuss
        /// are not offered here. SonstigesVorkasse and VerrechnungAbweichendesBankkonto appear only
        /// in this list and not in TableSonderfunktionFibu.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eSonderfunktion>> TableSonderfunktionLohn
        {
            get
            {
                // A new list with new entries is built on every read of the property. Two reads
                // therefore return different list objects, and a caller that changes the returned
                // list does not affect later reads.
                return new List<DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>>
                {
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        // Every BezeichnungKey in both tables is the text Combobox- followed by
                        // the exact member name, so renaming a member needs the matching key
                        // renamed to keep that pattern. Entries are grouped by prefix and do not
                        // follow the enum's numeric order; the list keeps exactly the order
                        // written here.
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisBewirtungskosten,
                        BezeichnungKey = "Combobox-KostLogisBewirtungskosten"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisEigenanteil,
                        BezeichnungKey = "Combobox-KostLogisEigenanteil"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisFlughafentransfer,
                        BezeichnungKey ="Combobox-KostLogisFlughafentransfer"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisFruehstueck,
                        BezeichnungKey = "Combobox-KostLogisFruehstueck"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisKommunikationskosten,
                        BezeichnungKey = "Combobox-KostLogisKommunikationskosten"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisKurtaxe,
                        BezeichnungKey = "Combobox-KostLogisKurtaxe"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit,
                        BezeichnungKey = "Combobox-KostLogisMahlzeit"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisMinibar,
                        BezeichnungKey = "Combobox-KostLogisMinibar"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisParken,
                        BezeichnungKey = "Combobox-KostLogisParken"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisServicepauschale,
                        BezeichnungKey = "Combobox-KostLogisServicepauschale"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisSonstiges,
                        BezeichnungKey = "Combobox-KostLogisSonstiges"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisTrinkgeld,
                        BezeichnungKey = "Combobox-KostLogisTrinkgeld"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisUebernachtung,
                        BezeichnungKey = "Combobox-KostLogisUebernachtung"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisVorkasse,
                        BezeichnungKey = "Combobox-KostLogisVorkasse"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenBus,
                        BezeichnungKey = "Combobox-ReiseFahrtkostenBus"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungBus,
                        BezeichnungKey = "Combobox-ReisePlatzreservierungBus"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseDienstfahrtSteuerfrei,
                        BezeichnungKey = "Combobox-ReiseDienstfahrtSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseDienstfahrtSteuerpflichtig,
                        BezeichnungKey = "Combobox-ReiseDienstfahrtSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseErsteTaetigkeitsstaetteSteuerfrei,
                        BezeichnungKey = "Combobox-ReiseErsteTaetigkeitsstaetteSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseErsteTaetigkeitsstaetteSteuerpflichtig,
                        BezeichnungKey = "Combobox-ReiseErsteTaetigkeitsstaetteSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFamilienheimfahrtSteuerfrei,
                        BezeichnungKey = "Combobox-ReiseFamilienheimfahrtSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFamilienheimfahrtSteuerpflichtig,
                        BezeichnungKey = "Combobox-ReiseFamilienheimfahrtSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFlugkosten,
                        BezeichnungKey = "Combobox-ReiseFlugkosten"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFlugkostenSonstiges,
                        BezeichnungKey = "Combobox-ReiseFlugkostenSonstiges"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseMietwagen,
                        BezeichnungKey = "Combobox-ReiseMietwagen"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseMietwagenVersicherungen,
                        BezeichnungKey = "Combobox-ReiseMietwagenVersicherungen"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenOepnv,
                        BezeichnungKey = "Combobox-ReiseFahrtkostenOepnv"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungOepnv,
                        BezeichnungKey = "Combobox-ReisePlatzreservierungOepnv"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseTaxi,
                        BezeichnungKey = "Combobox-ReiseTaxi"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseTaxiTrinkgeld,
                        BezeichnungKey = "Combobox-ReiseTaxiTrinkgeld"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenZug,
                        BezeichnungKey = "Combobox-ReiseFahrtkostenZug"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungZug,
                        BezeichnungKey = "Combobox-ReisePlatzreservierungZug"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.SonstigesVorkasse,
                        BezeichnungKey = "Combobox-SonstigesVorkasse"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungAbweichendesBankkonto,
                        BezeichnungKey = "Combobox-VerrechnungAbweichendesBankkonto"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.RueckzahlungSonstiges,
                        BezeichnungKey = "Combobox-RueckzahlungSonstiges"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.RueckzahlungVma,
                        BezeichnungKey = "Combobox-RueckzahlungVma"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaUebernachtungSteuerfrei,
                        BezeichnungKey = "Combobox-VmaUebernachtungSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaUebernachtungSteuerpflichtig,
                        BezeichnungKey = "Combobox-VmaUebernachtungSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaPauschaliert,
                        BezeichnungKey = "Combobox-VmaPauschaliert"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaSteuerfrei,
                        BezeichnungKey = "Combobox-VmaSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaSteuerpflichtig,
                        BezeichnungKey = "Combobox-VmaSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungAuszahlung,
                        BezeichnungKey = "Combobox-VerrechnungAuszahlung"
                    }
                };
            }
        }

        /// <summary>
        /// Same shape as TableSonderfunktionLohn but with 47 entries. The 14 KostLogis and 18 Reise
        /// entries are the same and in the same order in both tables. After them this list has the
        /// five Vma members, then Aufteilungskonto, the two Rueckzahlung members and seven
        /// Verrechnung members, including AbbuchungFirma, BarFirma, KreditkarteFirma, EcKarteFirma,
        /// OhneZahlungsart and Vorschuss, which the Lohn table leaves out.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>> TableSonderfunktionFibu
        {
            get
            {

                // Neither table offers Unbekannt or Kostenart. A record holding one of them, such
                // as a freshly cleared record with Unbekannt, has a Sonderfunktion value that
                // matches no entry in either list.
                return new List<DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>>
                {
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisBewirtungskosten,
                        BezeichnungKey = "Combobox-KostLogisBewirtungskosten"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert =
                            DataReisekostenStammLohnart.eSonderfunktion.KostLogisEigenanteil,
                        BezeichnungKey = "Combobox-KostLogisEigenanteil"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisFlughafentransfer,
                        BezeichnungKey = "Combobox-KostLogisFlughafentransfer"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisFruehstueck,
                        BezeichnungKey = "Combobox-KostLogisFruehstueck"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisKommunikationskosten,
                        BezeichnungKey = "Combobox-KostLogisKommunikationskosten"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisKurtaxe,
                        BezeichnungKey = "Combobox-KostLogisKurtaxe"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit,
                        BezeichnungKey = "Combobox-KostLogisMahlzeit"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisMinibar,
                        BezeichnungKey = "Combobox-KostLogisMinibar"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisParken,
                        BezeichnungKey = "Combobox-KostLogisParken"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisServicepauschale,
                        BezeichnungKey = "Combobox-KostLogisServicepauschale"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisSonstiges,
                        BezeichnungKey = "Combobox-KostLogisSonstiges"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisTrinkgeld,
                        BezeichnungKey = "Combobox-KostLogisTrinkgeld"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisUebernachtung,
                        BezeichnungKey = "Combobox-KostLogisUebernachtung"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.KostLogisVorkasse,
                        BezeichnungKey = "Combobox-KostLogisVorkasse"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenBus,
                        BezeichnungKey = "Combobox-ReiseFahrtkostenBus"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungBus,
                        BezeichnungKey = "Combobox-ReisePlatzreservierungBus"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseDienstfahrtSteuerfrei,
                        BezeichnungKey = "Combobox-ReiseDienstfahrtSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseDienstfahrtSteuerpflichtig,
                        BezeichnungKey = "Combobox-ReiseDienstfahrtSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseErsteTaetigkeitsstaetteSteuerfrei,
                        BezeichnungKey = "Combobox-ReiseErsteTaetigkeitsstaetteSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseErsteTaetigkeitsstaetteSteuerpflichtig,
                        BezeichnungKey = "Combobox-ReiseErsteTaetigkeitsstaetteSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFamilienheimfahrtSteuerfrei,
                        BezeichnungKey = "Combobox-ReiseFamilienheimfahrtSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFamilienheimfahrtSteuerpflichtig,
                        BezeichnungKey = "Combobox-ReiseFamilienheimfahrtSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFlugkosten,
                        BezeichnungKey = "Combobox-ReiseFlugkosten"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFlugkostenSonstiges,
                        BezeichnungKey = "Combobox-ReiseFlugkostenSonstiges"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseMietwagen,
                        BezeichnungKey = "Combobox-ReiseMietwagen"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseMietwagenVersicherungen,
                        BezeichnungKey = "Combobox-ReiseMietwagenVersicherungen"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenOepnv,
                        BezeichnungKey = "Combobox-ReiseFahrtkostenOepnv"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungOepnv,
                        BezeichnungKey = "Combobox-ReisePlatzreservierungOepnv"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseTaxi,
                        BezeichnungKey = "Combobox-ReiseTaxi"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseTaxiTrinkgeld,
                        BezeichnungKey = "Combobox-ReiseTaxiTrinkgeld"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenZug,
                        BezeichnungKey = "Combobox-ReiseFahrtkostenZug"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungZug,
                        BezeichnungKey = "Combobox-ReisePlatzreservierungZug"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaUebernachtungSteuerfrei,
                        BezeichnungKey = "Combobox-VmaUebernachtungSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaUebernachtungSteuerpflichtig,
                        BezeichnungKey = "Combobox-VmaUebernachtungSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaPauschaliert,
                        BezeichnungKey = "Combobox-VmaPauschaliert"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaSteuerfrei,
                        BezeichnungKey = "Combobox-VmaSteuerfrei"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VmaSteuerpflichtig,
                        BezeichnungKey = "Combobox-VmaSteuerpflichtig"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.Aufteilungskonto,
                        BezeichnungKey = "Combobox-Aufteilungskonto"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.RueckzahlungSonstiges,
                        BezeichnungKey = "Combobox-RueckzahlungSonstiges"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.RueckzahlungVma,
                        BezeichnungKey = "Combobox-RueckzahlungVma"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungAbbuchungFirma,
                        BezeichnungKey = "Combobox-VerrechnungAbbuchungFirma"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungAuszahlung,
                        BezeichnungKey = "Combobox-VerrechnungAuszahlung"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungBarFirma,
                        BezeichnungKey = "Combobox-VerrechnungBarFirma"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungKreditkarteFirma,
                        BezeichnungKey = "Combobox-VerrechnungKreditkarteFirma"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungEcKarteFirma,
                        BezeichnungKey = "Combobox-VerrechnungEcKarteFirma"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungOhneZahlungsart,
                        BezeichnungKey = "Combobox-VerrechnungOhneZahlungsart"
                    },
                    new DataCombobox<DataReisekostenStammLohnart.eSonderfunktion>
                    {
                        Wert = DataReisekostenStammLohnart.eSonderfunktion.VerrechnungVorschuss,
                        BezeichnungKey = "Combobox-VerrechnungVorschuss"
                    }
                };
            }
        }

        /// <summary>
        /// Members carry implicit integer values by position, starting at 0: Unbekannt is 0,
        /// Kostenart 1 and KostLogisUebernachtung 2, up to SonstigesVorkasse at 50, with 51 members
        /// in all. Inserting or reordering members shifts the number of every later member, so any
        /// value kept as a number would then read back as a different member. Members appended at
        /// the end leave all earlier numbers unchanged.
        /// </summary>
        public enum eSonderfunktion
        {
            /// <summary>
            /// Being first, it is both default(eSonderfunktion) and the value Clear sets, so an
            /// uninitialised field and a cleared record agree.
            /// </summary>
            Unbekannt,
            /// <summary>
            /// Kostenart is in neither static table, so it cannot be picked from those lists, but
            /// it can still be assigned in code or brought in by CopyFrom.
            /// </summary>
            Kostenart,
            KostLogisUebernachtung,
            KostLogisServicepauschale,
            KostLogisMahlzeit,
            KostLogisMinibar,
            KostLogisKommunikationskosten,
            KostLogisParken,
            KostLogisTrinkgeld,
            KostLogisSonstiges,
            KostLogisBewirtungskosten,
            KostLogisVorkasse,
            KostLogisKurtaxe,
            KostLogisFlughafentransfer,
            KostLogisEigenanteil,
            /// <summary>
            /// Aufteilungskonto, value 15, is offered only by TableSonderfunktionFibu.
            /// </summary>
            Aufteilungskonto,
            ReiseFahrtkostenBus,
            ReisePlatzreservierungBus,
            ReiseFlugkosten,
            ReiseFlugkostenSonstiges,
            ReiseMietwagen,
            ReiseMietwagenVersicherungen,
            ReiseFahrtkostenZug,
            ReisePlatzreservierungZug,
            ReiseTaxi,
            ReiseTaxiTrinkgeld,
            ReiseDienstfahrtSteuerfrei,
            ReiseDienstfahrtSteuerpflichtig,
            ReiseErsteTaetigkeitsstaetteSteuerfrei,
            ReiseErsteTaetigkeitsstaetteSteuerpflichtig,
            ReiseFamilienheimfahrtSteuerfrei,
            ReiseFamilienheimfahrtSteuerpflichtig,
            /// <summary>
            /// VmaUebernachtungSteuerfrei through VmaSteuerpflichtig, values 32 to 36, appear in
            /// both tables.
            /// </summary>
            VmaUebernachtungSteuerfrei,
            VmaUebernachtungSteuerpflichtig,
            VmaPauschaliert,
            VmaSteuerfrei,
            VmaSteuerpflichtig,
            /// <summary>
            /// Of the Verrechnung members, only VerrechnungAuszahlung, value 37, is in both tables.
            /// AbbuchungFirma, BarFirma, KreditkarteFirma and Vorschuss here, and OhneZahlungsart
            /// and EcKarteFirma further down, are offered only by the Fibu table, while
            /// AbweichendesBankkonto, value 42, is offered only by the Lohn table.
            /// </summary>
            VerrechnungAuszahlung,
            VerrechnungAbbuchungFirma,
            VerrechnungBarFirma,
            VerrechnungKreditkarteFirma,
            VerrechnungVorschuss,
            VerrechnungAbweichendesBankkonto,
            /// <summary>
            /// RueckzahlungVma and RueckzahlungSonstiges, values 43 and 44, appear in both tables,
            /// listed in the reverse order there.
            /// </summary>
            RueckzahlungVma,
            RueckzahlungSonstiges,
            VerrechnungOhneZahlungsart,
            /// <summary>
            /// ReiseFahrtkostenOepnv at 46 and ReisePlatzreservierungOepnv at 47 are numbered apart
            /// from the other Reise members, yet both tables list them among the Reise entries.
            /// List order is set by the tables and not by these values.
            /// </summary>
            ReiseFahrtkostenOepnv,
            ReisePlatzreservierungOepnv,
            VerrechnungEcKarteFirma,
            /// <summary>
            /// KostLogisFruehstueck, value 49, is likewise numbered after the other KostLogis
            /// members but listed between Flughafentransfer and Kommunikationskosten in both
            /// tables.
            /// </summary>
            KostLogisFruehstueck,
            /// <summary>
            /// SonstigesVorkasse, the highest value at 50, is offered only by
            /// TableSonderfunktionLohn.
            /// </summary>
            SonstigesVorkasse
        }
    }
}
