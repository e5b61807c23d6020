using privoRo.Global;

namespace privoRo.Session
{
    /// <summary>
    /// Daten für Datenschutzerklärung
    /// </summary>
    public class DataSessionDatenschutzerklaerung : BindableBase
    {
        /// <summary>
        /// Datenschutzerklärung Web?
        /// </summary>
        private bool _isWeb;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataSessionDatenschutzerklaerung()
        {
            // The constructor reuses Clear, so a new instance and a reset instance always start in
            // the same state.
            Clear();
        }

        /// <summary>
        /// Löschen
        /// </summary>
        public void Clear()
        {
            IsWeb = false;
        }

        /// <summary>
        /// Kopiiert alle Eigenschaften von einem anderen Objekt in dieses erzeugt ggf. neue Referenz- Typen 
        /// </summary>
        /// <param name="source"> Objekt, mit den zu kopierenden Eigenschaften</param>
        public void CopyFrom(DataSessionDatenschutzerklaerung source)
        {
            // A null source resets this object to its defaults rather than throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            IsWeb = source.IsWeb;
        }

        /// <summary>
        /// Datenschutzerklärung WEB?
        /// </summary>
        public bool IsWeb
        {
            get { return _isWeb; }
            // SetProperty from BindableBase sets the field, so UI bindings see changes made
            // through IsWeb.
            set { SetProperty(ref _isWeb , value); }
        }
    }
}
