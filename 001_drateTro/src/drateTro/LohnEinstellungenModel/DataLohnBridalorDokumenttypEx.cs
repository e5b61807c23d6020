/*
 * Adds to a Bridalor document type the delete rule and two more foreign-key numbers, plus a row
 * colour, so the grid can show the record and edit it. Create builds an instance from a plain base
 * record. CopyFrom and Clear then overwrite or reset the same set of values in place. The extra
 * properties are written through SetProperty, just like the inherited ones. RowBackground is
 * derived from IsMitMitarbeiternummer on every read.
 */
using privoRo.Global;
using privoRo.Lohn;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    /// <summary>
    /// extension for Bridalor-Dokumenttypen
    /// </summary>
    public class DataLohnBridalorDokumenttypEx: DataLohnBridalorDokumenttyp, IGridViewRowColor
    {
        /// <summary>
        /// Extra state that the base type lacks. Create leaves the two numbers at 0 and the rule at
        /// Standard.
        /// </summary>
        private DataLohnBridalorDokumenttypGruppeZuordnung.eLoeschregel loeschregel;
        private int fkBridalorDokumenttypGruppeZuordnungLfdNr;
        private int fkBridalorArchivFolderDokumenttypZuordnungLfdNr;

        public DataLohnBridalorDokumenttypEx()
        {
            // Standard is the starting rule, so a new instance matches what Clear and Create
            // produce.
            this.Loeschregel = DataLohnBridalorDokumenttypGruppeZuordnung.eLoeschregel.Standard;
        }

        /// <summary>
        /// Resets the instance in place, so bound views keep the same object.
        /// IsZugriffSteuerberater is reset to true, not false, so a cleared record allows
        /// tax-adviser access by default.
        /// </summary>
        public void Clear()
        {
            BridalorDokumenttypLfdNr = 0;
            FkBridalorDokumenttypGruppeZuordnungLfdNr = 0;
            FkLohnPersonalakteStichwortPostartLfdNr = 0;
            FkBridalorArchivFolderDokumenttypZuordnungLfdNr= 0;
            FkPostartLfdNr = 0;
            PostartId = Guid.Empty;
            ZusatzinformationLohnauswertungstyp = "";
            ArtZuordnung = DataLohnBridalorDokumenttyp.eArtZuordnung.Unbekannt;
            BezeichnungGlobal = "";
            IsMitMitarbeiternummer = false;
            IsZugriffSteuerberater = true;
            Loeschregel = DataLohnBridalorDokumenttypGruppeZuordnung.eLoeschregel.Standard;
        }

        /// <summary>
        /// Copies every value that Clear resets, including the three extension values, onto this
        /// existing instance. A null source throws on the first read.
        /// </summary>
        public void CopyFrom(DataLohnBridalorDokumenttypEx source)
        {
            BridalorDokumenttypLfdNr = source.BridalorDokumenttypLfdNr;
            FkBridalorDokumenttypGruppeZuordnungLfdNr = source.FkBridalorDokumenttypGruppeZuordnungLfdNr;
            FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            FkBridalorArchivFolderDokumenttypZuordnungLfdNr = source.FkBridalorArchivFolderDokumenttypZuordnungLfdNr;
            FkPostartLfdNr = source.FkPostartLfdNr;
            PostartId = source.PostartId;
            ZusatzinformationLohnauswertungstyp = source.ZusatzinformationLohnauswertungstyp;
            ArtZuordnung = source.ArtZuordnung;
            BezeichnungGlobal = source.BezeichnungGlobal;
            IsMitMitarbeiternummer = source.IsMitMitarbeiternummer;
            IsZugriffSteuerberater = source.IsZugriffSteuerberater;
            Loeschregel = source.Loeschregel;
        }

        /// <summary>
        /// Copies only the base fields. FkBridalorDokumenttypGruppeZuordnungLfdNr and
        /// FkBridalorArchivFolderDokumenttypZuordnungLfdNr stay 0, and Loeschregel is forced to
        /// Standard whatever the source carries.
        /// </summary>
        public static DataLohnBridalorDokumenttypEx Create(DataLohnBridalorDokumenttyp source)
        {
            return new DataLohnBridalorDokumenttypEx()
            {
                BridalorDokumenttypLfdNr = source.BridalorDokumenttypLfdNr,
                FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr,
                FkPostartLfdNr = source.FkPostartLfdNr,
                PostartId = source.PostartId,
                ZusatzinformationLohnauswertungstyp = source.ZusatzinformationLohnauswertungstyp,
                ArtZuordnung = source.ArtZuordnung,
                BezeichnungGlobal = source.BezeichnungGlobal,
                IsMitMitarbeiternummer = source.IsMitMitarbeiternummer,
                IsZugriffSteuerberater = source.IsZugriffSteuerberater,
                Loeschregel = DataLohnBridalorDokumenttypGruppeZuordnung.eLoeschregel.Standard,
            };
        }

        public DataLohnBridalorDokumenttypGruppeZuordnung.eLoeschregel Loeschregel
        {
            get => loeschregel;
            set => SetProperty(ref loeschregel, value);
        }

        public int FkBridalorDokumenttypGruppeZuordnungLfdNr
        {
            get => fkBridalorDokumenttypGruppeZuordnungLfdNr;
            set => SetProperty(ref fkBridalorDokumenttypGruppeZuordnungLfdNr, value);
        }

        public int FkBridalorArchivFolderDokumenttypZuordnungLfdNr
        {
            get => fkBridalorArchivFolderDokumenttypZuordnungLfdNr;
            set => SetProperty(ref fkBridalorArchivFolderDokumenttypZuordnungLfdNr, value);
        }

        /// <summary>
        /// Computed on each read. For example, IsMitMitarbeiternummer true gives SchriftBlau and
        /// false gives Schwarz.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground => IsMitMitarbeiternummer ? MyGlobalEnums.eColor.SchriftBlau : MyGlobalEnums.eColor.Schwarz;
    }
}
