/*
 * Common base for the Lohnarchiv page models. Every hook, from refresh through printing, export
 * and saving to page exit, is a virtual method with an empty body, so a derived model overrides
 * only the actions it supports and calls to all other hooks have no effect.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http.Json;
using System.Security.RightsManagement;
using System.Text.Json;
using System.Windows;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static System.Net.Mime.MediaTypeNames;
using static privoRo.Lohn.LohnRequest;
using Image = System.Windows.Controls.Image;
using Color = System.Windows.Media.Color;
using RadObservableCollectionEx = Telerik.Windows.Data.RadObservableCollection<System.Windows.Controls.Image>;
using drateTro.Global;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivBase : BindableBase,IMyBackgroundModel
    {
        /// <summary>
        /// Read by overrides of BeginRefresh and EndRefresh to decide which background action they
        /// serve, as ModelLohnarchivAufgabenUebersicht does for RefreshChildPage.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }
        /// <summary>
        /// The base versions of the refresh hooks do nothing, so a model that does not override
        /// them makes no request and changes no state.
        /// </summary>
        public virtual void BeginRefresh() { }
        public virtual void EndRefresh() { }
        public virtual void OnGear() { }
        public virtual void OnSavePdf() { }
        public virtual void OnPrint() { }
        public virtual void OnClipboardCopy() { }
        public virtual void OnPrintGear() { }
        public virtual void OnDeleteDocument() { }
        public virtual void OnSave() { }
        public virtual void OnListLabel() { }
        public virtual void OnFilter() { }
        public virtual void OnAccessGranted() { }
        public virtual void OnAccessDenied() { }
        public virtual void OnImportExcel() { }
        public virtual void OnExportExcel() { }
        public virtual void OnCalc() { }
        public virtual void OnDebug() { }
        public virtual void OnRefresh() { }
        public virtual void ClearPage() { }
        /// <summary>
        /// Empty here; a model that enables or disables commands must override it itself.
        /// </summary>
        public virtual void CheckButtons() { }
        public virtual void OnMitarbeiterChanged() { }
        public virtual void OnPageExit() { }

    }

}
