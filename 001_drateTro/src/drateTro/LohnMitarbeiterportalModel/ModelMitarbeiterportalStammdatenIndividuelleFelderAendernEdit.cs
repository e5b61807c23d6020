/*
 * Backs the dialog for editing the individually configured fields of a
 * MitarbeiterportalMitarbeiterstammdaten record. A RefreshDetails round trip loads three objects:
 * the record, the client-level field settings and the per-app user settings. BaueDynamicControls
 * then turns each enabled field into a DynamicControl, sorted by its configured position. On save,
 * SchreibeControlsInStammdaten writes each control's typed value back into the record by
 * reflection and stamps the change kind, and the Save action sends the record. BeginRefresh only
 * issues the request and keeps the answer in _result, so EndRefresh must follow it for the same
 * action to apply that answer.
 */
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Collections.Generic;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Benutzereinstellungen;
using privoRo.Lohn.Mitarbeiterportal;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalStammdatenIndividuelleFelderAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        #region Properties
        /// <summary>
        /// Must be set before Save or EndRefresh(Save) runs, because both call into it without a
        /// null check.
        /// </summary>
        public DlgLohnMitarbeiterportalStammdatenIndividuelleFelderAendernEdit ParentPage { get; set; }

        /// <summary>
        /// The three objects are created once in the constructor and later filled in place by
        /// CopyFrom, so bindings to them keep the same instance.
        /// </summary>
        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }
        public DataExtrasEinstellungenLohnMandant ExtrasEinstellungenLohnMandant { get; set; }
        public DataBridalorBenutzereinstellungenStammdatenApp BenutzereinstellungenStammdatenApp { get; set; }

        /// <summary>
        /// Filled only by BaueDynamicControls, and Save reads the edited values back from these
        /// items.
        /// </summary>
        public RadObservableCollection<DynamicControl> DynamicControls { get; set; }

        /// <summary>
        /// One editable field. Only one of the PropValue properties carries its value, chosen on
        /// write-back by the FeldName prefix. For the numbered fields FeldName ends in
        /// "Bezeichnung", which is stripped to find the record property (WertBool03Bezeichnung
        /// becomes WertBool03).
        /// </summary>
        public class DynamicControl : BindableBase
        {
            private string _bezeichnung;
            public string Bezeichnung { get => _bezeichnung; set => SetProperty(ref _bezeichnung, value); }

            private string _feldName;
            public string FeldName { get => _feldName; set => SetProperty(ref _feldName, value); }

            /// <summary>
            /// For decimal fields this comes from the client settings; for all other fields it is
            /// fixed when the control is built.
            /// </summary>
            private MyGlobalEnums.eSpalteFormatierung _einheit;
            public MyGlobalEnums.eSpalteFormatierung Einheit { get => _einheit; set => SetProperty(ref _einheit, value); }

            private string _propValueString;
            public string PropValueString { get => _propValueString; set => SetProperty(ref _propValueString, value); }

            private bool _propValueBool;
            public bool PropValueBool { get => _propValueBool; set => SetProperty(ref _propValueBool, value); }

            private decimal _propValueDecimal;
            public decimal PropValueDecimal { get => _propValueDecimal; set => SetProperty(ref _propValueDecimal, value); }

            private System.DateTime _propValueDateTime;
            public System.DateTime PropValueDateTime { get => _propValueDateTime; set => SetProperty(ref _propValueDateTime, value); }

            /// <summary>
            /// Sort key for BaueDynamicControls; controls with equal keys keep the order in which
            /// they were built.
            /// </summary>
            private int _reihenfolge;
            public int Reihenfolge { get => _reihenfolge; set => SetProperty(ref _reihenfolge, value); }

            /// <summary>
            /// Every control built in this class sets this to true.
            /// </summary>
            private bool _isReadWrite;
            public bool IsReadWrite { get => _isReadWrite; set => SetProperty(ref _isReadWrite, value); }
        }

        #endregion

        #region Constructors
        public ModelMitarbeiterportalStammdatenIndividuelleFelderAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            ExtrasEinstellungenLohnMandant = new DataExtrasEinstellungenLohnMandant();
            BenutzereinstellungenStammdatenApp = new DataBridalorBenutzereinstellungenStammdatenApp();
            DynamicControls = new RadObservableCollection<DynamicControl>();
            _result = null;
        }
        #endregion

        #region TaskAbfragen
        /// <summary>
        /// Nothing bound to the view is changed here. _result is reset first, so an action other
        /// than RefreshDetails or Save leaves it null instead of carrying an earlier answer.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            LohnRequest request = new LohnRequest();

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                    {
                        // The request is sent empty, and EndRefresh reads all three settings
                        // objects from this one result.
                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenIndividuelleFelderGeaendert, request);
                        break;
                    }

                case MyPageBackgroundWorker.eAction.Save:
                    {
                        // By this point Save has already written the control values into this
                        // record.
                        request.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenIndividuellerFelderGeaendert, request);
                        break;
                    }
            }
        }

        /// <summary>
        /// Carries the answer from BeginRefresh to EndRefresh.
        /// </summary>
        private LohnResult _result = null;

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The copies must come before BaueDynamicControls, which reads all three objects
                // to decide which fields to show and with which values.
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                ExtrasEinstellungenLohnMandant.CopyFrom(_result?.ExtrasEinstellungenLohnMandant);
                BenutzereinstellungenStammdatenApp.CopyFrom(_result?.BridalorBenutzereinstellungenStammdatenApp);

                BaueDynamicControls();
            }
            else if (action == MyPageBackgroundWorker.eAction.Save)
            {
                // The dialog closes only when the server stored the change; otherwise an error is
                // shown and the dialog stays open with its edits, ready to save again.
                if (_result?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    // If _result is null, the null-conditional yields null, which is not
                    // KeinFehler, so a missing answer also shows the error.
                    MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                }
                else
                {
                    ParentPage.Close();
                }
            }

            // Runs after either action so the command's state is queried again.
            CommandSave.InvalidateCanExecute();
        }

        /// <summary>
        /// The order matters: the controls are written into the record first, and only then is the
        /// parent page asked to run the Save action, whose request sends that record.
        /// </summary>
        public void Save()
        {
            SchreibeControlsInStammdaten();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }

        #endregion

        #region Commands

        private DelegateCommand _commandSave;

        /// <summary>
        /// Created on first access and reused afterwards, so InvalidateCanExecute works on the same
        /// instance the view received.
        /// </summary>
        public DelegateCommand CommandSave => _commandSave ?? (_commandSave = new DelegateCommand(ExecuteSave));

        private void ExecuteSave(object obj)
        {
            Save();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds DynamicControls from scratch, so unsaved edits are discarded on each
        /// RefreshDetails. Candidates are collected in a local list and added only after filtering
        /// and sorting.
        /// </summary>
        private void BaueDynamicControls()
        {
            // Controls neu erstellen

            DynamicControls.Clear();

            DataExtrasEinstellungenLohnMandant aktExtrasEinstellungenLohnMandant = ExtrasEinstellungenLohnMandant;
            DataBridalorBenutzereinstellungenStammdatenApp aktBenutzereinstellungenStammdatenApp = BenutzereinstellungenStammdatenApp;
            DataMitarbeiterportalMitarbeiterstammdaten aktMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;

            List<DynamicControl> lstControls = new List<DynamicControl>();

            // Private email and phone get the two highest sort keys. They therefore follow every
            // field whose configured position is below int.MaxValue - 1, with email before phone.
            if (aktBenutzereinstellungenStammdatenApp.IsPrivateEmailAdressePflegen)
            {
                lstControls.Add(new DynamicControl
                {
                    FeldName = nameof(aktMitarbeiterstammdaten.EmailAdressePrivat),
                    Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-EmailAdressePrivat"),
                    Einheit = MyGlobalEnums.eSpalteFormatierung.Text,
                    PropValueString = GetString(aktMitarbeiterstammdaten, nameof(aktMitarbeiterstammdaten.EmailAdressePrivat)),
                    Reihenfolge = int.MaxValue - 1,
                    IsReadWrite = true
                });
            }

            if (aktBenutzereinstellungenStammdatenApp.IsPrivateTelefonnummerPflegen)
            {
                lstControls.Add(new DynamicControl
                {
                    FeldName = nameof(aktMitarbeiterstammdaten.TelefonPrivat),
                    Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-TelefonPrivat"),
                    Einheit = MyGlobalEnums.eSpalteFormatierung.Text,
                    PropValueString = GetString(aktMitarbeiterstammdaten, nameof(aktMitarbeiterstammdaten.TelefonPrivat)),
                    Reihenfolge = int.MaxValue,
                    IsReadWrite = true
                });
            }


            // Ten bool slots. The flag name is built from IsBool01Abfragen by replacing "01": for
            // i = 7, prop is "07" and IsBool07Abfragen is read. A missing flag reads as false, and
            // that slot is skipped.
            for (int i = 1; i <= 10; i++)
            {
                string prop = i.ToString("D2");

                if (GetBool(aktBenutzereinstellungenStammdatenApp, nameof(aktBenutzereinstellungenStammdatenApp.IsBool01Abfragen).Replace("01", prop)))
                {
                    // Label and sort key come from the client settings and the value from the
                    // record. The label's property name doubles as FeldName.
                    lstControls.Add(new DynamicControl
                    {
                        FeldName = $"WertBool{prop}Bezeichnung",
                        Bezeichnung = GetString(aktExtrasEinstellungenLohnMandant, $"WertBool{prop}Bezeichnung"),
                        Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein,
                        PropValueBool = GetBool(aktMitarbeiterstammdaten, $"WertBool{prop}"),
                        Reihenfolge = GetInt(aktExtrasEinstellungenLohnMandant, $"ReihenfolgeBool{prop}"),
                        IsReadWrite = true
                    });
                }
            }

            // Twenty text slots, each enabled by its IsWertStringNNAbfragen flag.
            for (int i = 1; i <= 20; i++)
            {
                string prop = i.ToString("D2");

                if (GetBool(aktBenutzereinstellungenStammdatenApp, nameof(aktBenutzereinstellungenStammdatenApp.IsWertString01Abfragen).Replace("01", prop)))
                {
                    lstControls.Add(new DynamicControl
                    {
                        FeldName = $"WertString{prop}Bezeichnung",
                        Bezeichnung = GetString(aktExtrasEinstellungenLohnMandant, $"WertString{prop}Bezeichnung"),
                        Einheit = MyGlobalEnums.eSpalteFormatierung.Text,
                        PropValueString = GetString(aktMitarbeiterstammdaten, $"WertString{prop}"),
                        Reihenfolge = GetInt(aktExtrasEinstellungenLohnMandant, $"ReihenfolgeString{prop}"),
                        IsReadWrite = true
                    });
                }
            }

            // Twenty decimal slots. Their Einheit is read from WertDecimalNNEinheit and falls back
            // to Keine when that property does not exist.
            for (int i = 1; i <= 20; i++)
            {
                string prop = i.ToString("D2");

                if (GetBool(aktBenutzereinstellungenStammdatenApp, nameof(aktBenutzereinstellungenStammdatenApp.IsWertDecimal01Abfragen).Replace("01", prop)))
                {
                    lstControls.Add(new DynamicControl
                    {
                        FeldName = $"WertDecimal{prop}Bezeichnung",
                        Bezeichnung = GetString(aktExtrasEinstellungenLohnMandant, $"WertDecimal{prop}Bezeichnung"),
                        Einheit = GetEinheit(aktExtrasEinstellungenLohnMandant, $"WertDecimal{prop}Einheit"),
                        PropValueDecimal = GetDecimal(aktMitarbeiterstammdaten, $"WertDecimal{prop}"),
                        Reihenfolge = GetInt(aktExtrasEinstellungenLohnMandant, $"ReihenfolgeDecimal{prop}"),
                        IsReadWrite = true
                    });
                }
            }

            // Five date slots. Flags and sort keys are read under the "Date" names
            // (IsWertDateNNAbfragen, ReihenfolgeDateNN), while label and value use WertDateTimeNN.
            for (int i = 1; i <= 5; i++)
            {
                string prop = i.ToString("D2");

                if (GetBool(aktBenutzereinstellungenStammdatenApp, nameof(aktBenutzereinstellungenStammdatenApp.IsWertDate01Abfragen).Replace("01", prop)))
                {
                    lstControls.Add(new DynamicControl
                    {
                        FeldName = $"WertDateTime{prop}Bezeichnung",
                        Bezeichnung = GetString(aktExtrasEinstellungenLohnMandant, $"WertDateTime{prop}Bezeichnung"),
                        Einheit = MyGlobalEnums.eSpalteFormatierung.Datum,
                        PropValueDateTime = GetDateTime(aktMitarbeiterstammdaten, $"WertDateTime{prop}"),
                        Reihenfolge = GetInt(aktExtrasEinstellungenLohnMandant, $"ReihenfolgeDate{prop}"),
                        IsReadWrite = true
                    });
                }
            }


            // Controls with an empty label are dropped, including any slot whose label property is
            // missing, since GetString then returns "". OrderBy is stable, so equal Reihenfolge
            // values keep build order: email, phone, bool, text, decimal, date.
            foreach (DynamicControl control in lstControls.Where(a => !string.IsNullOrEmpty(a.Bezeichnung)).OrderBy(a => a.Reihenfolge))
            {
                DynamicControls.Add(control);
            }
        }

        /// <summary>
        /// Reverses BaueDynamicControls: each control's typed value goes to the record property
        /// named by its FeldName.
        /// </summary>
        private void SchreibeControlsInStammdaten()
        {
            DataMitarbeiterportalMitarbeiterstammdaten aktMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;

            foreach (DynamicControl dynamicControl in DynamicControls)
            {
                // Removes the label suffix: WertString12Bezeichnung becomes WertString12.
                // EmailAdressePrivat and TelefonPrivat contain no suffix and stay unchanged.
                string feldName = dynamicControl.FeldName.Replace("Bezeichnung", "");

                if (feldName.StartsWith("WertBool"))
                {
                    SetValue(aktMitarbeiterstammdaten, feldName, dynamicControl.PropValueBool);
                }
                else if (feldName.StartsWith("WertString"))
                {
                    SetValue(aktMitarbeiterstammdaten, feldName, dynamicControl.PropValueString);
                }
                else if (feldName.StartsWith("WertDecimal"))
                {
                    SetValue(aktMitarbeiterstammdaten, feldName, dynamicControl.PropValueDecimal);
                }
                else if (feldName.StartsWith("WertDateTime"))
                {
                    SetValue(aktMitarbeiterstammdaten, feldName, dynamicControl.PropValueDateTime);
                }
                else if (feldName == nameof(aktMitarbeiterstammdaten.EmailAdressePrivat) || 
                        feldName == nameof(aktMitarbeiterstammdaten.TelefonPrivat))
                {
                    SetValue(aktMitarbeiterstammdaten, feldName, dynamicControl.PropValueString);
                }
            }

            // Set after all values are written, so the Save request carries this change kind
            // together with them.
            aktMitarbeiterstammdaten.ArtAenderung = DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.IndividuelleFelderAendern;
        }

        /// <summary>
        /// Reads a property by name through reflection. A null object, a missing property, a null
        /// value or a non-string value all give "".
        /// </summary>
        private static string GetString(object o, string prop)
        {
            return o?.GetType().GetProperty(prop)?.GetValue(o, null) as string ?? "";
        }

        /// <summary>
        /// A null object, missing property or null value gives false. The unboxing cast throws
        /// InvalidCastException if the property holds another type. GetInt, GetDecimal, GetDateTime
        /// and GetEinheit follow the same pattern with their own defaults.
        /// </summary>
        private static bool GetBool(object o, string prop)
        {
            return (bool?)o?.GetType().GetProperty(prop)?.GetValue(o, null) ?? false;
        }

        private static int GetInt(object o, string prop)
        {
            // The default 0 sorts such a field before all fields with positive keys.
            return (int?)o?.GetType().GetProperty(prop)?.GetValue(o, null) ?? 0;
        }

        private static decimal GetDecimal(object o, string prop)
        {
            return (decimal?)o?.GetType().GetProperty(prop)?.GetValue(o, null) ?? decimal.Zero;
        }

        private static System.DateTime GetDateTime(object o, string prop)
        {
            // A missing date reads as DateTime.MinValue, which is also what is written back if the
            // control is not edited.
            return (System.DateTime?)o?.GetType().GetProperty(prop)?.GetValue(o, null) ?? System.DateTime.MinValue;
        }

        private static MyGlobalEnums.eSpalteFormatierung GetEinheit(object o, string prop)
        {
            return (MyGlobalEnums.eSpalteFormatierung?)o?.GetType().GetProperty(prop)?.GetValue(o, null) ?? MyGlobalEnums.eSpalteFormatierung.Keine;
        }

        /// <summary>
        /// A null object or a name with no matching property is ignored, so a FeldName that maps to
        /// no property loses its value without an error.
        /// </summary>
        private static void SetValue(object o, string prop, object value)
        {
            o?.GetType().GetProperty(prop)?.SetValue(o, value);
        }
        #endregion
    }
}
