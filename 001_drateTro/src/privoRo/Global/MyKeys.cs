/*
 * Fixed lfdNr key values for individual Mandanten, Kanzleien and Mandantengruppen, so code can
 * compare against a known key instead of looking one up. These are public const fields, so callers
 * compile the values in directly, and a changed value only takes effect after dependent code is
 * rebuilt. The Mandant values are all distinct, so they can serve together as switch case labels.
 */
namespace privoRo.Global
{
    public static class MyKeys
    {     
        /// <summary>
        /// The only negative value here. It lies outside the positive range the other Mandant keys
        /// use, so it cannot clash with them.
        /// </summary>
        public const int MandantLfdNrAnleitungen = -1;
        public const int MandantLfdNrSolsatra = 2544;
        public const int MandantLfdNrAlsarel = 5068;
        public const int MandatLfdNrSollezaGmbH = 5276;
        public const int MandantLfdNrTorriVio = 4293;
        public const int MandantLfdNrBralatra = 123;
        public const int MandantLfdNrDeponiePelnetraGmbH = 3024;
        public const int MandantLfdNrGardavik = 5183;
        public const int MandantLfdNrDrJalneViaGmbH = 1818;
        public const int MandantLfdNrGalmeTia = 3353;
        public const int MandantLfdNrEllevanElektrotechnik = 3952;
        public const int MandantLfdNrEllevanProduktion = 3951;
        public const int MandantLfdNrEllevanVerwaltung = 183;
        public const int MandantLfdNrFendavanGmbH = 4529;
        public const int MandantLfdNrSollebex = 2403;
        public const int MandantLfdNrGartarixJallevia = 4547;
        public const int MandantLfdNrJosefTormevanMaschinenfabrik = 4672;
        public const int MandantLfdNrFennelorKG = 3490;
        public const int MandantLfdNrFennelorProjektbau = 3966;   
        public const int MandantLfdNrMelveLia = 4356;
        public const int MandantLfdNrTormevanGmbH = 4582;
        public const int MandantLfdNrTormevanGrundbesitz = 4596;
        public const int MandantLfdNrAlridor = 1732;
        public const int MandantLfdNrTaldaniaGmbH = 761;
        public const int MandantLfdNrTaldaniaGmbHUndCoKg = 4644;
        public const int MandantLfdNrJalleviaDeponieBetriebGmbH = 3023;
        public const int MandantLfdNrJalleviaLorrofenGbR = 5053;
        public const int MandantLfdNrJalleviaGbR = 3025;
        public const int MandantLfdNrJalleviaKieswerkeGmbH = 3022;  

        // eindeutig zuzuordnende lfdNr's bzp. der zugehörigen Kanzleien
        public const int KanzleiLfdNrJalneVia = 1;
        /// <summary>
        /// The Kanzlei keys are a separate key range from the Mandant keys.
        /// </summary>
        public const int KanzleiLfdNrTorriVio = 4;

        // Mandantengruppenschlüssel, falls für diese eindeutig zugeordnet.
        public const int MandantGruppeDrareVoLfdNr = 419;
        /// <summary>
        /// Group keys are separate from Mandant keys.
        /// </summary>
        public const int MandantGruppeFenbelioLfdNr = 591;
    }
}
