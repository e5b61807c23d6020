/*
 * Master-data contract: copy from a T, primary and foreign keys, read-only change flag.
 */
namespace privoRo.Global
{
    public interface IDataStammdaten<T>
    {
        void CopyFrom(T source);

        int PrimaryKey { get; set; }

        int ForeignKey { get; set; }

        bool IsModified { get; }
    }
}
