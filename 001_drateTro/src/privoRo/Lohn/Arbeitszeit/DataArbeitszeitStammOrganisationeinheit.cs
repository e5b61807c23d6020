/*
 * Declares a subclass of BindableBaseBezeichnung that adds no members of its own.
 */
using Newtonsoft.Json;

using privoRo.Global;
using System.IO.Compression;

namespace privoRo.Lohn.Arbeitszeit
{
    public class DataArbeitszeitStammOrganisationeinheit : BindableBaseBezeichnung
    {
        public DataArbeitszeitStammOrganisationeinheit()
        {
        }
    }
}
