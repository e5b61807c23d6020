/*
 * Contract for resetting an object and copying another T's state into it.
 */
namespace privoRo.Global
{
    public interface IBridalorArray<T>
    {
        void Clear();

        void CopyFrom(T source);
    }
}
