/*
 * Pairs FkComplianceStammDokumentLfdNr with FkMandantLfdNr under its own key,
 * ComplianceStammDokumentMandantLfdNr. Clear sets all three to 0, CopyFrom copies them or clears
 * on a null source, and the list overload copies only the first entry. Unlike the document
 * classes, it derives from BindableBase and carries no Bezeichnung data.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Compliance
{
    public class DataComplianceStammDokumentMandant : BindableBase
    {
        private int _complianceStammDokumentMandantLfdNr = 0;
        private int _fkMandantLfdNr = 0;
        private int _fkComplianceStammDokumentLfdNr = 0;
        public DataComplianceStammDokumentMandant() : base()
        {
            Clear();
        }
        /// <summary>
        /// Hides the base Clear and does not call it, so only these three keys are reset to 0.
        /// </summary>
        public new void Clear()
        {
            ComplianceStammDokumentMandantLfdNr = 0;
            FkComplianceStammDokumentLfdNr = 0;
            FkMandantLfdNr = 0;
        }
        public void CopyFrom(DataComplianceStammDokumentMandant source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            ComplianceStammDokumentMandantLfdNr = source.ComplianceStammDokumentMandantLfdNr;
            FkComplianceStammDokumentLfdNr = source.FkComplianceStammDokumentLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
        }
        /// <summary>
        /// A null or empty list clears the object. Otherwise only liste[0] is copied, so a list of
        /// three entries yields the first entry's keys.
        /// </summary>
        public void CopyFrom(List<DataComplianceStammDokumentMandant> liste)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        public int ComplianceStammDokumentMandantLfdNr
        {
            get
            {
                return _complianceStammDokumentMandantLfdNr;
            }
            set
            {
                if (SetProperty(ref _complianceStammDokumentMandantLfdNr, value))
                {
                }
            }
        }
        /// <summary>
        /// Nothing here checks that this key is positive or refers to an existing row.
        /// </summary>
        public int FkMandantLfdNr
        {
            get
            {
                return _fkMandantLfdNr;
            }
            set
            {
                if (SetProperty(ref _fkMandantLfdNr, value))
                {
                }
            }
        }
        public int FkComplianceStammDokumentLfdNr
        {
            get
            {
                return _fkComplianceStammDokumentLfdNr;
            }
            set
            {
                if (SetProperty(ref _fkComplianceStammDokumentLfdNr, value))
                {
                }
            }
        }
    }
}
