/*
 * Declares an empty class that takes all its members from BindableBaseBezeichnung.
 */
using privoRo.Global;

namespace privoRo.Lohn.Arbeitszeit
{
    public class DataArbeitszeitStammUnterorganisationeinheit : BindableBaseBezeichnung
    {

    }
}
