/*
 * Extends DataDmsDocumentLohn with the fields a dashboard document row carries: a client key and
 * names, labels, a date range, an image name and a kind from
 * DataMitarbeiterportalDokumentPosteingang.eArt. Clear and the single-object CopyFrom each handle
 * the base part first and then the fields declared here. The list overload only delegates to the
 * single-object CopyFrom with the first element.
 */
using privoRo.Lohn.Mitarbeiterportal;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Dashboard;

public class DataDashboardDokument : DataDmsDocumentLohn
    {
        private DataMitarbeiterportalDokumentPosteingang.eArt _art;

        public DataDashboardDokument()
        {
            // Clear is virtual; this call runs the override below, which also resets the base
            // part.
            Clear();
        }

        public override void Clear()
        {
            // Resetting the base here lets one call, from the constructor or from CopyFrom(null),
            // reset the whole object.
            base.Clear();
            FkMandantLfdNr = 0;
            MandantName = "";
            MitarbeiterName = "";

            BezeichnungPostart = "";
            BezeichnungFehlzeitenart = "";
            // Reset to blank16, matching the field initializer and the DefaultValue attribute, not
            // to an empty string like the other strings.
            ImageDelete = "blank16";
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            ZeitraumMonatserfassung = DateTime.MinValue;
            Art = DataMitarbeiterportalDokumentPosteingang.eArt.Unbekannt;
        }

        public void CopyFrom(DataDashboardDokument source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // base.CopyFrom copies the inherited part. The lines after it copy the fields declared
            // here, plus FkLohnPersonalakteStichwortPostartLfdNr, MandantMitarbeiterLfdNr and
            // ZeitraumMonatserfassung, which this class does not declare.
            base.CopyFrom(source);
            FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            MandantMitarbeiterLfdNr = source.MandantMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            MandantName = source.MandantName;
            MitarbeiterName = source.MitarbeiterName;

            BezeichnungPostart = source.BezeichnungPostart;
            BezeichnungFehlzeitenart = source.BezeichnungFehlzeitenart;
            ImageDelete = source.ImageDelete;
            DatumVon = source.DatumVon;
            DatumBis = source.DatumBis;
            ZeitraumMonatserfassung = source.ZeitraumMonatserfassung;
            Art = source.Art;
        }

        /// <summary>
        /// A null or empty list clears; otherwise only liste[0] is copied and later elements are
        /// ignored.
        /// </summary>
        public void CopyFrom(List<DataDashboardDokument> liste)
        {
            if ((liste == null) || (liste.Count < 1)) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private string _mandantName = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string MandantName
        {
            get { return _mandantName; }
            set { SetProperty(ref _mandantName, value); }
        }

        private string _mitarbeiterName = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string MitarbeiterName
        {
            get { return _mitarbeiterName; }
            set { SetProperty(ref _mitarbeiterName, value); }
        }

        private string _bezeichnungPostart = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string BezeichnungPostart
        {
            get { return _bezeichnungPostart; }
            set { SetProperty(ref _bezeichnungPostart, value); }
        }

        private string _bezeichnungFehlzeitenart = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string BezeichnungFehlzeitenart
        {
            get { return _bezeichnungFehlzeitenart; }
            set { SetProperty(ref _bezeichnungFehlzeitenart, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Populate makes Json.NET set this property to blank16 when the JSON
        /// lacks it, so a deserialized row gets the same value as a new or cleared one.
        /// </summary>
        private string _imageDelete = "blank16";
        [DefaultValue("blank16")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Populate)]
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value); }
        }

        private DateTime _datumVon;
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value); }
        }

        private DateTime _datumBis;
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value); }
        }

        /// <summary>
        /// Art is the only property here set through SetPropertyEx, which receives the extra
        /// argument TextSchwarz and two nulls besides the field and the value.
        /// </summary>
        public DataMitarbeiterportalDokumentPosteingang.eArt Art
        {
            get { return _art; }
            set
            {
                SetPropertyEx(ref _art, value,
                    "TextSchwarz", null, null);
            }
        }
    }
