/*
 * Contract for a readable and settable IsFestgeschrieben flag.
 */
namespace privoRo.Global
{
    public interface IIsFestgeschrieben
    {
        bool IsFestgeschrieben { get; set; }
    }
}
