using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    /// <summary>
    /// The two field lists that DlgFelderAuswaehlen moves fields between; held by the monthly
    /// values import and by the master data comparison import.
    /// </summary>
    public interface IModelLohnarchivFelderAuswahl
    {
        RadObservableCollection<DataLohnFeldStammdaten> TableFelderSelected { get; }
        RadObservableCollection<DataLohnFeldStammdaten> TableFelderNotSelected { get; }
    }
}
