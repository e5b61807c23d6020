/*
 * Provides a model for step four that adds nothing to its base.
 */
using privoRo.Lohn.Compliance;

namespace drateTro.LohnLohnarchivModel
{
  public class ModelComplianceDokumentStep4 : ModelLohnarchivBase
  {
    public ModelComplianceDokumentStep4()
    {

    }
  }
}
