using System;

namespace privoRo.Lohn
{
    /// <summary>
    /// The month an entry of the monthly data is assigned to, when it is moved to another
    /// month; DateTime.MinValue when unchanged.
    /// </summary>
    public partial class DataLohnMonatsdatenVorerfassungWert
    {
        private DateTime _zuordnungsmonat;

        public DateTime Zuordnungsmonat
        {
            get => _zuordnungsmonat;
            set => SetProperty(ref _zuordnungsmonat, value);
        }
    }

    /// <summary>
    /// Where a file of the monthly data came from (client, phone, mail), as the filing records
    /// it.
    /// </summary>
    public partial class DataLohnMonatsdatenVorerfassungDatei
    {
        private Ablage.DataAblageFile.eHerkunft _herkunft;

        public Ablage.DataAblageFile.eHerkunft Herkunft
        {
            get => _herkunft;
            set => SetProperty(ref _herkunft, value);
        }
    }
}
