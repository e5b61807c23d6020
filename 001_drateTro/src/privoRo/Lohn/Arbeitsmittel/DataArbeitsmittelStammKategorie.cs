/*
 * Holds one work-equipment category as a bindable record: its running number, the owning client
 * group's number and a kind from eArt, plus the name fields inherited from the base class. Clear
 * defines the empty state, and the constructor and both null paths of CopyFrom rely on it. The
 * list overload hands its first element to the single-item copy. TableArbeitsmittelarten pairs
 * each kind with a text key for a combo box.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Arbeitsmittel
{
    /// <summary>
    /// A category of work equipment of a client group (name in each language and its kind), to
    /// which each DataArbeitsmittelStammArbeitsmittel points by FkArbeitsmittelStammKategorieLfdNr.
    /// </summary>
    public class DataArbeitsmittelStammKategorie : BindableBaseBezeichnung
    {
        /// <summary>
        /// Running number of the category; Clear sets it to 0.
        /// </summary>
        private int _arbeitsmittelStammKategorieLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private eArt _art;

        /// <summary>
        /// Unbekannt is pinned to 0, so a default eArt and Clear both give it. The other members
        /// take 1 to 5 in declaration order, so inserting a member in the middle shifts every later
        /// number.
        /// </summary>
        public enum eArt
        {
            Unbekannt = 0,
            Allgemein,
            Fahrzeug,
            Buch,
            Kleidung,
            Vertrag,
        }

        public DataArbeitsmittelStammKategorie()
        {
            Clear();
        }

        public void Clear()
        {
            // Resets the inherited name fields too, so a cleared category keeps no old name.
            ClearBezeichnung();
            ArbeitsmittelStammKategorieLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Art = eArt.Unbekannt;
        }

        /// <summary>
        /// A null source resets this category.
        /// </summary>
        public void CopyFrom(DataArbeitsmittelStammKategorie source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Copies the inherited name fields before this class's own three values.
            base.CopyFrom(source);
            ArbeitsmittelStammKategorieLfdNr = source.ArbeitsmittelStammKategorieLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Art = source.Art;
        }

        /// <summary>
        /// Takes the first entry of a server answer; an empty or missing list resets this category.
        /// </summary>
        public void CopyFrom(List<DataArbeitsmittelStammKategorie> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Only element 0 is taken and any further entries are ignored; for example, a list of
            // three categories leaves this one equal to the first.
            CopyFrom(liste[0]);
        }

        public int ArbeitsmittelStammKategorieLfdNr
        {
            get => _arbeitsmittelStammKategorieLfdNr;
            set => SetProperty(ref _arbeitsmittelStammKategorieLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public eArt Art
        {
            get => _art;
            set => SetProperty(ref _art, value);
        }

        /// <summary>
        /// The expression body builds a new list on every read, so a caller may change the returned
        /// list without affecting other readers. Its order follows the enum order.
        /// </summary>
        public static List<DataCombobox<eArt>> TableArbeitsmittelarten => new()
        {
            new DataCombobox<eArt>() { Wert = eArt.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new DataCombobox<eArt>() { Wert = eArt.Allgemein, BezeichnungKey = "Combobox-Allgemein" },
            new DataCombobox<eArt>() { Wert = eArt.Fahrzeug, BezeichnungKey = "Combobox-Fahrzeug" },
            new DataCombobox<eArt>() { Wert = eArt.Buch, BezeichnungKey = "Combobox-Buch" },
            new DataCombobox<eArt>() { Wert = eArt.Kleidung, BezeichnungKey = "Combobox-Kleidung" },
            new DataCombobox<eArt>() { Wert = eArt.Vertrag, BezeichnungKey = "Combobox-Vertrag" },
        };
    }
}
