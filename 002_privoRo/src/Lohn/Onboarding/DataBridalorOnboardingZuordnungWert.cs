/*
 * Holds one value pair for a mapping row: an incoming value and the value it maps to, each kept
 * both as a string and as an int, with FkBridalorOnboardingZuordnungFeldLfdNr matching the key
 * property of DataBridalorOnboardingZuordnungFeld. The constructor calls Clear, so strings start
 * empty and the ints at 0, and every property writes through SetProperty from BindableBase.
 */
using privoRo.Global;

namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingZuordnungWert : BindableBase
    {
        private int bridalorOnboardingZuordnungWertLfdNr;
        private int fkBridalorOnboardingZuordnungFeldLfdNr;
        private string wertImportString;
        private int wertImportInt;
        private string wertDatevString;
        private int wertDatevInt;

        public DataBridalorOnboardingZuordnungWert()
        {
            Clear();
        }

        /// <summary>
        /// Resets through the setters, not the fields; after Clear the instance matches a freshly
        /// constructed one, including a key of 0.
        /// </summary>
        public void Clear()
        {
            BridalorOnboardingZuordnungWertLfdNr = 0;
            FkBridalorOnboardingZuordnungFeldLfdNr = 0;
            WertImportString = "";
            WertImportInt = 0;
            WertDatevString = "";
            WertDatevInt = 0;
        }


        /// <summary>
        /// Also copies the key BridalorOnboardingZuordnungWertLfdNr, so the target then refers to
        /// the same record. A null source throws NullReferenceException.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingZuordnungWert source)
        {
            BridalorOnboardingZuordnungWertLfdNr = source.BridalorOnboardingZuordnungWertLfdNr;
            FkBridalorOnboardingZuordnungFeldLfdNr = source.FkBridalorOnboardingZuordnungFeldLfdNr;
            WertImportString = source.WertImportString;
            WertImportInt = source.WertImportInt;
            WertDatevString = source.WertDatevString;
            WertDatevInt = source.WertDatevInt;
        }



        /// <summary>
        /// Nothing here keeps the string and int forms of a value in step, since each of the four
        /// value properties is set on its own; a new property also needs a line in Clear and in
        /// CopyFrom.
        /// </summary>
        public int BridalorOnboardingZuordnungWertLfdNr { get => bridalorOnboardingZuordnungWertLfdNr; set => SetProperty(ref bridalorOnboardingZuordnungWertLfdNr, value); }
        public int FkBridalorOnboardingZuordnungFeldLfdNr { get => fkBridalorOnboardingZuordnungFeldLfdNr; set => SetProperty(ref fkBridalorOnboardingZuordnungFeldLfdNr, value); }
        public string WertImportString { get => wertImportString; set => SetProperty(ref wertImportString, value); }
        public int WertImportInt { get => wertImportInt; set => SetProperty(ref wertImportInt, value); }
        public string WertDatevString { get => wertDatevString; set => SetProperty(ref wertDatevString, value); }
        public int WertDatevInt { get => wertDatevInt; set => SetProperty(ref wertDatevInt, value); }
        
        

    }
}
