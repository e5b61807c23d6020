/*
 * Backs a payroll task in which a submitted incapacity certificate is approved or rejected while
 * its attached document is shown. For LoadAufgabe, BeginRefresh fetches the task, the certificate
 * line, its extra info and the absence keys. EndRefresh copies them into the bound objects and
 * points the document viewer at the line's BelegId. The viewer can rotate and delete pages and
 * asks OnSaveFile for the request details when saving. Confirm and cancel write Genehmigt or
 * Abgelehnt into Genehmigung1, send the line with the task and refresh the task list.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.UserControls;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen : ModelLohnAufgabenBase

    {
        private MySingleFileViewerLohn _currentViewer;
        /// <summary>
        /// Starts empty and is filled by Replace in EndRefresh.
        /// </summary>
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }
        /// <summary>
        /// Seeded in the constructor with the entries of the static
        /// DataFehlzeitenArbeitsunfaehigZeile.TableArtBescheinigung and not reloaded from the
        /// server.
        /// </summary>
        public RadObservableCollection<DataCombobox<DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung>> TableArt { get; set; }
        public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }
        public DataFehlzeitenArbeitsunfaehigZusatzinfo AktArbeitsunfaehigkeitZusatzinfo { get; set; }

        /// <summary>
        /// Created and configured only on first access: OnSaveFile is attached and the rotate and
        /// delete-page controls are turned on; later reads return the same instance, so the handler
        /// is subscribed once.
        /// </summary>
        public MySingleFileViewerLohn CurrentViewer
        {
            get
            {
                if (_currentViewer == null)
                {
                    _currentViewer = new MySingleFileViewerLohn();
                    _currentViewer.MySaveFile += OnSaveFile;
                    _currentViewer.IsRotateVisible = true;
                    _currentViewer.IsDeletePageVisible=true;
                }

                return _currentViewer;
            }
        }

        
        public ModelWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
            AktArbeitsunfaehigkeitZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableArt = new RadObservableCollection<DataCombobox<DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung>>((DataFehlzeitenArbeitsunfaehigZeile.TableArtBescheinigung));
        }

        /// <summary>
        /// Writes Abgelehnt into the first approval step before the line is sent; OnConfirm follows
        /// the same steps with Genehmigt.
        /// </summary>
        public override void OnCancel()
        {
            base.OnCancel();

            AktArbeitsunfaehigkeitZeile.Genehmigung1.GenehmigungStatus =
                privoRo.WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;

            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                    FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen, request);
                    
            }
            
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        public override void OnConfirm()
        {
            base.OnConfirm();

            AktArbeitsunfaehigkeitZeile.Genehmigung1.GenehmigungStatus =
                privoRo.WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;

            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                    FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile
                };
                ;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen, request);
                    
            }
            
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }



        /// <summary>
        /// Holds the response between BeginRefresh and EndRefresh for LoadAufgabe.
        /// </summary>
        private LohnResult _result;

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // The line is copied before the viewer is updated below, so BelegId is already the
                // loaded value when the document reference is built.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

                AktArbeitsunfaehigkeitZeile.CopyFrom(_result?.FehlzeitenArbeitsunfaehigZeileClient, true);

                AktArbeitsunfaehigkeitZusatzinfo.CopyFrom(_result?.FehlzeitenArbeitsunfaehigZusatzinfo);

                TableAusfallschluessel.Replace(_result?.FehlzeitenStammAusfallschluessel);
                {
                    // Both branches give the viewer a new DataDmsDocumentBase whose Id is BelegId,
                    // Guid.Empty included; reading CurrentViewer here also creates and wires the
                    // viewer on first use.
                    if (AktArbeitsunfaehigkeitZeile.BelegId == Guid.Empty)
                    {
                        CurrentViewer.DmsDocumentBase = new DataDmsDocumentBase
                        {
                            Id =  AktArbeitsunfaehigkeitZeile.BelegId
                            
                        };
                    }
                    else
                    {

                        CurrentViewer.DmsDocumentBase = new DataDmsDocumentBase()
                                                        {
                                                            Id = AktArbeitsunfaehigkeitZeile.BelegId
                                                        };
                    }
                   
                }
            }
        }
        /// <summary>
        /// Handler for the viewer's MySaveFile, built fresh on each call so it carries the current
        /// task and its employee number. It allows writing, sends no insert command and stores
        /// changed content through UpdateWorkflowArbeitsunfaehigkeitsbescheinigungContent.
        /// </summary>
        private DataMySingleFileViewerLohn OnSaveFile()
        {
            return new DataMySingleFileViewerLohn()
            {
                FkMandantMitarbeiterLfdNr = AktAufgabe.FkInternetMandantMitarbeiterLfdNr,
                IsReadOnly = false,
                WorkflowAufgabe = AktAufgabe,
                CmdInsert = LohnRequestXamarin.eCommand.NoCommand,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitsbescheinigungContent,
                BtnSpeichern = CurrentViewer.BtnSave,
                
            };
        }
    } 
}
