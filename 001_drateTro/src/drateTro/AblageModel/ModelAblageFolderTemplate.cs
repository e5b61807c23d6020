/*
 * Wraps a ModelStammdaten of folder template records; Init clears its table before calling
 * SelectAll(0), so earlier rows are dropped first.
 */
using drateTro.Global;
using privoRo.Ablage;

namespace drateTro.AblageModel
{
  public class ModelAblageFolderTemplate
  {
    public ModelAblageFolderTemplate()
    {
      AblageFolderTemplate = new ModelStammdaten<DataAblageFolderTemplate>(null);
    }

    public void Init()
    {
      AblageFolderTemplate.Table.Clear();
      AblageFolderTemplate.SelectAll(0);
    }

    public ModelStammdaten<DataAblageFolderTemplate> AblageFolderTemplate { get; set; }
  }
}
