/*
 * Base class for personnel-file page models. Every toolbar, refresh-phase and lifecycle hook is an
 * empty virtual method, so a subclass overrides only the ones it needs. It also keeps the employee
 * passed to SetMitarbeiter and exposes that employee's number.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Global;
using privoRo.Session;

namespace drateTro.LohnPersonalakteModel
{
  public class ModelPersonalakteBase : BindableBase
  {
    public virtual  void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
    }

    public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
    }

    public virtual void OnGear()
    {
    }

    public virtual void OnSavePdf()
    {
    }

    public virtual void OnPrint()
    {
    }

    public virtual void OnClipboardCopy()
    {
    }

    public virtual void OnImportExcel()
    {
    }

    public virtual void OnExportExcel()
    {
    }

    public virtual void OnDeleteDocument()
    {
    }

    public virtual void OnDebug()
    {
    }

    public virtual void OnCalc()
    {
    }

    public virtual void OnNewMitarbeiter()
    {
    }

    public virtual void CheckButtons()
    {
    }

    public virtual void OnMitarbeiterChanged()
    {
    }

    public virtual void OnPageExit()
    {
    }

    public virtual void OnDetails()
    {
    }

    private SessionDataMandantMitarbeiter _aktMitarbeiter;

    internal virtual void SetMitarbeiter(SessionDataMandantMitarbeiter aktMitarbeiter)
    {
      _aktMitarbeiter = aktMitarbeiter;
    }

    /// <summary>
    /// Yields 0 while no employee has been set.
    /// </summary>
    public int InternetMandantMitarbeiterLfdNr => _aktMitarbeiter?.MandantMitarbeiterLfdNr ?? 0;
  }
}
