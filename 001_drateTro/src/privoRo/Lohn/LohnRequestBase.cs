/*
 * Carries a SessionId, MandantLfdNr and Sprache for a request; the constructor starts them at
 * Guid.Empty, zero and standard.
 */
using System;

namespace privoRo.Lohn
{
    public class LohnRequestBase
    {
        public LohnRequestBase()
        {
            SessionId = Guid.Empty;
            MandantLfdNr = 0;

            Sprache = Global.MyGlobal.eSprache.standard;
        }
        public System.Guid SessionId { get; set; }
        public int MandantLfdNr { get; set; }
        public Global.MyGlobal.eSprache Sprache { get; set; }
    }


}
