/*
 * Plain record of two numbers, three strings and a selection flag; the constructor sets every
 * member except MandantLfdNr, which keeps int's default of 0.
 */
namespace privoRo.Extras
{
    public class DataExtrasZugriffLoginMandant
    {
        public DataExtrasZugriffLoginMandant()
        {
            InternetMandantMitarbeiterLfdNr = 0;
            MitarbeiterKurzname = "";
            Mandantenname = "";
            MandantHauptname = "";
            IsSelected = false;
        }

        public int InternetMandantMitarbeiterLfdNr { get; set; }
        public int MandantLfdNr { get; set; }
        public string MitarbeiterKurzname { get; set; }
        public string Mandantenname { get; set; }
        public string MandantHauptname { get; set; }
        public bool IsSelected { get; set; }
    }


}
