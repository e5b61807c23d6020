/*
 * A filter row of four integers and a Bemerkung string that keeps its last loaded values in a
 * private snapshot and reports IsModified by comparing against it. CopyFrom or JSON
 * deserialization sets that baseline, and Copy moves the fields in either direction.
 */
using privoRo.Global;
using System.Runtime.Serialization;

namespace privoRo.Fibu
{
    public class DataFibuKontenfilterZeile : BindableBase
    {
        /// <summary>
        /// With no snapshot yet, a new row reports IsModified as false.
        /// </summary>
        public DataFibuKontenfilterZeile()
        {
            Clear();
        }

        /// <summary>
        /// Resets only the live values. After CopyFrom the snapshot still holds the loaded values,
        /// so Clear on a row with any non-zero number or non-empty Bemerkung makes it report a
        /// change.
        /// </summary>
        public void Clear()
        {
            Konto = 0;
            Gegenkonto = 0;
            Buchungsschluessel = 0;
            TargetKonto = 0;
            Bemerkung = "";
        }

        public void CopyFrom(DataFibuKontenfilterZeile source)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataFibuKontenfilterZeile();

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                    return false;

                // Bemerkung is compared by ordinal string value, so null and an empty string count
                // as different.
                return Konto != _shadowCopy.Konto || TargetKonto != _shadowCopy.TargetKonto || Gegenkonto != _shadowCopy.Gegenkonto || Buchungsschluessel != _shadowCopy.Buchungsschluessel || Bemerkung != _shadowCopy.Bemerkung;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        private DataFibuKontenfilterZeile _shadowCopy;



        /// <summary>
        /// After deserialization, the values just read become the baseline.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataFibuKontenfilterZeile();

            Copy(_shadowCopy, this);
        }


        /// <summary>
        /// Public, so any two rows can be copied. Copying into a row raises notifications through
        /// its setters but leaves that row's snapshot unchanged.
        /// </summary>
        public void Copy(DataFibuKontenfilterZeile target, DataFibuKontenfilterZeile source)
        {
            target.Konto = source.Konto;
            target.TargetKonto = source.TargetKonto;
            target.Gegenkonto = source.Gegenkonto;
            target.Buchungsschluessel = source.Buchungsschluessel;
            target.Bemerkung = source.Bemerkung;
        }


        private int _konto;
        public int Konto { get => _konto; set { if (SetProperty(ref _konto, value)) OnPropertyChanged("IsModified"); } }


        private int _gegenkonto;
        public int Gegenkonto { get => _gegenkonto; set { if (SetProperty(ref _gegenkonto, value)) OnPropertyChanged("IsModified"); } }

        private int _targetKonto;
        public int TargetKonto { get => _targetKonto; set { if (SetProperty(ref _targetKonto, value)) OnPropertyChanged("IsModified"); } }

        private int _buchungsschluessel;
        public int Buchungsschluessel { get => _buchungsschluessel; set { if (SetProperty(ref _buchungsschluessel, value)) OnPropertyChanged("IsModified"); } }


        private string _bemerkung;
        public string Bemerkung { get => _bemerkung; set { if (SetProperty(ref _bemerkung, value)) OnPropertyChanged("IsModified"); } }
    }
}
