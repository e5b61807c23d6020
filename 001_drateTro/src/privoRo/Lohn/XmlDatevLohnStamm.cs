/*
 * Holds five payroll master values, two decimal and three integer, as bindable properties whose
 * setters all go through the inherited SetProperty. The class has no copy or reset logic, and each
 * private field is read and written through exactly one property.
 */
using privoRo.Global;

namespace privoRo.Lohn
{
    public class XmlDatevLohnStamm : BindableBase
    {
        private decimal k714Arbeitnehmer;
        private decimal k714ObjectId;
        private int beraternummer;
        private int mandantennummer;
        private int zmsdNummer;

        /// <summary>
        /// Assigns zero through each setter rather than to the fields, so even the first write of
        /// every property takes the SetProperty path.
        /// </summary>
        public XmlDatevLohnStamm()
        {   
            K714Arbeitnehmer = 0;
            K714ObjectId = 0;
            Beraternummer = 0;
            Mandantennummer = 0;
            ZmsdNummer = 0;
        }

        public decimal K714Arbeitnehmer
        {
            get => k714Arbeitnehmer;
            set => SetProperty(ref k714Arbeitnehmer, value);
        }

        public decimal K714ObjectId
        {
            get => k714ObjectId;
            set => SetProperty(ref k714ObjectId, value);
        }

        public int Beraternummer
        {
            get => beraternummer;
            set => SetProperty(ref beraternummer, value);
        }

        public int Mandantennummer
        {
            get => mandantennummer;
            set => SetProperty(ref mandantennummer, value);
        }

        public int ZmsdNummer
        {    
            get => zmsdNummer;
            set => SetProperty(ref zmsdNummer, value);
        }
    }
}
