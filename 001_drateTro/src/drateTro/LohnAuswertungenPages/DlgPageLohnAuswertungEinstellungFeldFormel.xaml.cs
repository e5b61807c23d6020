/*
 * Dialog for editing the formula of a payroll evaluation field. The user edits display text in
 * Formel.AnzeigeText, and activating a field row appends that field's name to it. A throttled
 * subscription turns the text into NCalc expression text, refills TableParameter with one row per
 * parameter, and trial-evaluates the expression against default values of typeFelder's properties;
 * the outcome drives alertBar and FormelHasErrors. A second subscription rebuilds TableFelder from
 * all fields or only the selected ones. CommandFormelTesten, enabled only for error-free non-empty
 * text, opens a nested test window whose template binds to this dialog and re-evaluates using the
 * values typed into TableParameter.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using static drateTro.LohnAuswertungenNeu.ModelLohnAuswertungEinstellungFeldBearbeiten;
using drateTro.UserControls;
using NCalc;
using NCalc.Handlers;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.TelerikExtensions;
using Telerik.Windows.Data;
using System.Collections.Generic;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using Expression = NCalc.Expression;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgPageLohnAuswertungEinstellungFeldFormel.xaml
    /// </summary>
    public partial class DlgPageLohnAuswertungEinstellungFeldFormel : MyRadWindowBase
    {
        #region Types

        /// <summary>
        /// One row of the test parameter table: a parameter name taken from the current expression
        /// and the value supplied for it when the formula is tested; SetProperty raises change
        /// notifications so bound grid cells update.
        /// </summary>
        public class TableParameterItem : BindableBase
        {
            #region fields

            private string _name;

            private object _value;

            #endregion

            #region Properties

            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    base.SetProperty<string>(ref _name, value, nameof(Name));
                }
            }


            public object Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    base.SetProperty<object>(ref _value, value, nameof(Value));
                }
            }


            #endregion
        }

        #endregion

        #region fields

        private FormelAusdruckWrapper _formel;

        private bool _formelHaserrors;

        private RadWindow _dialogSeriendruckFelder = null;

        private bool _isShowAlleFelder = false;

        private RadObservableCollection<DataLohnAuswertungEinstellungenFeldClient> _tableFelder;

        #endregion

        #region Properties

        public FormelAusdruckWrapper Formel
        {
            get
            {
                // Created on first access with empty texts, so the constructor and the
                // WhenAnyValue chain on Formel.AnzeigeText always find a wrapper.
                return _formel ?? (_formel = new FormelAusdruckWrapper()
                {
                    AnzeigeText = "",
                    ExpressionText = ""
                });
            }
            set
            {
                SetProperty(ref _formel, value, nameof(Formel));
            }
        }

        /// <summary>
        /// Set only by the validation subscription, and it gates CommandFormelTesten through
        /// canFormelTesten.
        /// </summary>
        public bool FormelHasErrors
        {
            get
            {
                return _formelHaserrors;
            }
            set
            {
                base.SetProperty<bool>(ref _formelHaserrors, value, nameof(FormelHasErrors));
            }
        }

        public bool IsShowAlleFelder
        {
            get
            {
                return _isShowAlleFelder;
            }
            set
            {
                base.SetProperty<bool>(ref _isShowAlleFelder, value, nameof(IsShowAlleFelder));
            }
        }

        public DataLohnAuswertungEinstellungenFeld Feld { get; set; }

        public List<DataLohnAuswertungEinstellungenFeld> TableAllFelder { get; }

        public List<DataLohnAuswertungEinstellungenFeld> TableAusgewaehlteFelder { get; }

        /// <summary>
        /// Rebuilt from scratch by the subscription on IsShowAlleFelder every time that flag
        /// changes.
        /// </summary>
        public RadObservableCollection<DataLohnAuswertungEinstellungenFeldClient> TableFelder
        {
            get
            {
                return _tableFelder ?? (_tableFelder = new RadObservableCollection<DataLohnAuswertungEinstellungenFeldClient>());
            }
            set
            {
                base.SetProperty<RadObservableCollection<DataLohnAuswertungEinstellungenFeldClient>>(ref _tableFelder, value, nameof(TableFelder));
            }
        }

        /// <summary>
        /// Cleared and refilled on every validation run, so test values typed here are replaced by
        /// 1 whenever the formula text changes.
        /// </summary>
        public RadObservableCollection<TableParameterItem> TableParameter { get; }

        #endregion

        #region Konstruktor

        public DlgPageLohnAuswertungEinstellungFeldFormel(DataLohnAuswertungEinstellungenFeld feld, 
                                                          List<DataLohnAuswertungEinstellungenFeld> alleFelder,
                                                          List<DataLohnAuswertungEinstellungenFeld> ausgewaehlteFelder,
                                                          System.Type typeFelder)
        {
            InitializeComponent();

            this.SetIsShadow(true);
            // The dialog is its own binding source, so the XAML binds directly to Formel,
            // TableFelder, TableParameter and the command.
            this.DataContext = this;

            Feld = feld;
            TableAllFelder = alleFelder;
            TableAusgewaehlteFelder = ausgewaehlteFelder;

            TableParameter = new RadObservableCollection<TableParameterItem>();
            // Converts the stored formula into display text using the field list; this first value
            // is also the first text the validation subscription receives.
            Formel.AnzeigeText = FormelAusdruckWrapper.ToAnzeigeText(Feld.Formel, alleFelder);

            // These properties supply the types used in trial evaluation: a parameter whose name
            // matches a property gets the default value of that property's type.
            var props = typeFelder.GetRuntimeProperties();

            // Throttle waits for one second without changes, so validation runs once per typing
            // pause rather than on every keystroke; ObserveOn returns to the UI thread because the
            // handler changes bound collections and the alert bar.
            this.WhenAnyValue(x => x.Formel.AnzeigeText)
                .Throttle(TimeSpan.FromMilliseconds(1000))
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(x =>
                {
                    if (x is null)
                    {
                        return;
                    }

                    try
                    {
                        // Cleared before conversion, so a conversion that throws leaves an empty
                        // parameter table along with the error.
                        TableParameter.Clear();

                        Formel.ExpressionText = FormelAusdruckWrapper.ToExpressionText(x, alleFelder);

                        var e = new Expression(Formel.ExpressionText);
                        var parameters = FormelAusdruckWrapper.GetParameter(Formel.ExpressionText, alleFelder);

                        foreach (var parameter in parameters)
                        {
                            // Each parameter starts with the test value 1 until the user edits it.
                            TableParameter.Add(new TableParameterItem()
                            {
                                Name = parameter,
                                Value = 1
                            });
                        }

                        // A value-type property yields its default (decimal gives 0m, bool gives
                        // false), a reference type yields null, and a name that matches no
                        // property leaves the result unset for NCalc to handle.
                        e.EvaluateParameter += (name, args) =>
                        {
                            var prop = props.Where(a => a.Name == name).FirstOrDefault();

                            if (prop is null)
                            {
                                return;
                            }

                            args.Result = prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null;
                        };
                        e.EvaluateFunction += EvalFunctions;
                        // The result is discarded; what matters is whether evaluation throws.
                        // Success clears the alert, and any exception from conversion or
                        // evaluation shows its message and sets FormelHasErrors.
                        e.Evaluate();

                        alertBar.Clear();

                        FormelHasErrors = false;
                    }
                    catch (Exception exc)
                    {
                        alertBar.SetErrorAlert(exc.Message, 0);

                        FormelHasErrors = true;
                    }
                });

            this.WhenAnyValue(x => x.IsShowAlleFelder)
                .Throttle(TimeSpan.FromMilliseconds(25))
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(isShowAlleFelder =>
                {
                    TableFelder.Clear();

                    // The flag chooses the source list; both branches build identical client rows.
                    if (isShowAlleFelder)
                    {
                        foreach (var item in TableAllFelder)
                        {
                            var feldClient = new DataLohnAuswertungEinstellungenFeldClient();
                            feldClient.CopyFrom(item);
                            // The heading falls back to the global designation. For example, an
                            // empty alternative heading 1 shows BezeichnungGlobal, and a non-empty
                            // one shows itself.
                            if (string.IsNullOrEmpty(feldClient.FeldUeberschriftAbweichend1))
                            {
                                feldClient.AbwUeberschrift = item.BezeichnungGlobal;

                            }
                            else
                            {
                                feldClient.AbwUeberschrift = item.FeldUeberschriftAbweichend1;
                            }


                            TableFelder.Add(feldClient);
                        }
                    }
                    else
                    {
                        foreach (var item in TableAusgewaehlteFelder)
                        {
                            var feldClient = new DataLohnAuswertungEinstellungenFeldClient();
                            feldClient.CopyFrom(item);
                            if (string.IsNullOrEmpty(feldClient.FeldUeberschriftAbweichend1))
                            {
                                feldClient.AbwUeberschrift = item.BezeichnungGlobal;

                            }
                            else
                            {
                                feldClient.AbwUeberschrift = item.FeldUeberschriftAbweichend1;
                            }


                            TableFelder.Add(feldClient);
                        }
                    }


                });

            var canFormelTesten = this.WhenAnyValue
              (
              (vm) => vm.FormelHasErrors,
              (vm) => vm.Formel.AnzeigeText,
              (b, s) =>
              {
                  // True only when there are no errors and the text is non-empty; for null text,
                  // s?.Length > 0 is false. During the one-second throttle, FormelHasErrors still
                  // holds the previous run's result.
                  return !b && s?.Length > 0;
              }
              );

            // Each run reconfigures the same window and replaces its content with the resource
            // template, using this dialog as its content so the template can bind to
            // TableParameter and the result controls; ShowDialog blocks until the test window
            // closes.
            CommandFormelTesten = ReactiveCommand.Create(() =>
            {
                var dataTemplate = FindResource("dataTemplateDialogFormelTest") as DataTemplate;

                DialogFormelTest.Width = 600;
                DialogFormelTest.Height = 400;
                DialogFormelTest.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                DialogFormelTest.Style = System.Windows.Application.Current.FindResource("BridalorDialogStyle") as Style;
                DialogFormelTest.Header = MyGlobal.GetTranslation("GlobalHeader-FormelTesten");

                DialogFormelTest.SetIsShadow(true);

                var scrollViewer = new ScrollViewer()
                {
                    BorderThickness = new Thickness(0),
                    Padding = new Thickness(25),
                    Content = new ContentControl
                    {
                        ContentTemplate = dataTemplate,
                        Content = this
                    }
                };

                DialogFormelTest.Content = scrollViewer;
                // The owner is the nearest Window ancestor of this dialog.
                DialogFormelTest.Owner = this.ParentOfType<Window>();
                DialogFormelTest.ShowDialog();

            }, canFormelTesten


            );
        }
        /// <summary>
        /// A single lazily created window that every test run reuses.
        /// </summary>
        public RadWindow DialogFormelTest
        {
            get
            {
                return _dialogSeriendruckFelder ?? (_dialogSeriendruckFelder = new RadWindow());
            }
        }


        #endregion

        #region Command 'Formel Testen'

        public ReactiveCommand<RxVoid, RxVoid> CommandFormelTesten
        {
            get;
        }

        /// <summary>
        /// Captured by TextBox_Loaded from an element created by the test template, which is
        /// otherwise not reachable as a named field.
        /// </summary>
        public TextBox? TargetTextbox
        {
            get;
            private set;
        }

        /// <summary>
        /// Captured by alertBarErgebnis_Loaded from the test template; until that happens,
        /// ExecuteErgebnisFormel does nothing.
        /// </summary>
        public LBAlertBar? AlertBarErgebnis
        {
            get;
            private set;
        }

        /// <summary>
        /// Custom NCalc functions, matched case-insensitively through ToLower. A name not handled
        /// here, or a wrong parameter count other than isequal's, returns without setting
        /// args.Result.
        /// </summary>
        private void EvalFunctions(string name, FunctionEventArgs args)
        {
            var name1 = name.ToLower();
            if (name1 == "checkrestcent")
            {
                if (args.Parameters.Count != 1)
                {
                    return;
                }

                // Only a decimal without a fractional part yields "ok": 12.00m gives "ok", 12.50m
                // gives no result, and a non-decimal value such as an int also gives none.
                var expr = args.Parameters.Evaluate(0);
                if (expr is decimal e)
                {
                    if (Math.Floor(e) == e)
                    {
                        args.Result = "ok";
                        return;
                    }
                }
                return;
            }

            if (name1 == "isequal" || name1 == "startswith")
            {
                // isequal with fewer than two arguments throws a translated error, while
                // startswith quietly sets no result; arguments after the second are ignored.
                if (args.Parameters.Count < 2)
                {
                    if(name1 == "isequal")
                    {
                        throw new ArgumentException(MyGlobal.GetTranslation("GlobalHeader-FunktionIsEqual2Parameter"));
                    }
                    else
                    {
                        return;
                    }
                }
                var s1 = GetParameterText(args, 0);
                var s2 = GetParameterText(args, 1);
                if(name1 == "isequal")
                {
                    // The comparison uses the invariant culture and is case-sensitive, so
                    // isequal("A", "a") is false.
                    args.Result = s1.Equals(s2, StringComparison.InvariantCulture);
                }
                else
                {
                    args.Result = s1.StartsWith(s2, StringComparison.InvariantCulture);
                }
                return;
            }

            if (name1 == "isnotempty")
            {
                if (args.Parameters.Count != 1)
                {
                    return;
                }
                var s1 = GetParameterText(args, 0);
                // A null argument becomes "" through GetParameterText, so isnotempty(null) is
                // false, and so is whitespace-only text.
                args.Result = !string.IsNullOrWhiteSpace(s1);
                return;
            }
        }

        private static string GetParameterText(FunctionEventArgs args, int index)
        {
            // A null evaluation result becomes "", so the string functions above never receive
            // null.
            return args.Parameters.Evaluate(index)?.ToString() ?? "";
        }

        #endregion

        #region Events

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void MyLBRadGridView_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Rows whose item is not a DataLohnAuswertungEinstellungenFeld are ignored.
            if(e.Row?.Item is not DataLohnAuswertungEinstellungenFeld f)
            {
                return;
            }

            // Appends the name without a separator, so "a+" followed by a field named Brutto gives
            // "a+Brutto"; the change triggers revalidation after the throttle.
            Formel.AnzeigeText += f.FeldName;
        }

        #endregion

        #region BtnOk

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;

            Close();
        }

        #endregion

        #region DialogFormelTest

        private void MyLBImageButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes only the test window, so the formula dialog stays open.
            DialogFormelTest?.Close();
        }

        private void ExecuteErgebnisFormel()
        {
            if(AlertBarErgebnis is null)
            {
                return;
            }

            AlertBarErgebnis?.Clear();

            try
            {
                // Evaluates Formel.ExpressionText, the text produced by the last validation run,
                // and not the current display text.
                var exp = new Expression(Formel.ExpressionText);
                exp.EvaluateParameter += (name, args) =>
                {
                    // Values come from the test table; a missing row or a null value leaves the
                    // parameter unresolved for NCalc.
                    var v = TableParameter.FirstOrDefault(x => x.Name == name)?.Value;
                    if(v is null)
                    {
                        return;
                    }
                    args.Result = v;
                };
                exp.EvaluateFunction += EvalFunctions;
                var result = exp.Evaluate();

                string msg = MyGlobal.GetTranslation("GlobalHeader-Ergebnis") + ": " + result.ToString();
                AlertBarErgebnis.SetSuccesAlert(msg);
            }
            catch(Exception e)
            {
                AlertBarErgebnis.SetErrorAlert(e.Message);
            }
        }

        private void MyLBRadGridView_CurrentCellInfoChanged(object sender, GridViewCurrentCellInfoChangedEventArgs e)
        {
            // Re-evaluates whenever the current cell changes, so leaving an edited value shows the
            // new result.
            ExecuteErgebnisFormel();
        }

        private void MyLBRadGridView_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter and Tab also trigger evaluation, so the result updates while the user stays on
            // the edited cell.
            if(e.Key == System.Windows.Input.Key.Return
               || e.Key == System.Windows.Input.Key.Return
               || e.Key == System.Windows.Input.Key.Tab)
            {
                ExecuteErgebnisFormel();
            }
        }

        #endregion

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox a)
            {
                // Kept when the test template's TextBox loads; because the template is re-created
                // on each test run, the latest instance replaces the earlier one.
                this.TargetTextbox = a;
            }
        }

        private void alertBarErgebnis_Loaded(object sender, RoutedEventArgs e)
        {
            if(sender is LBAlertBar a)
            {
                this.AlertBarErgebnis = a;
            }
        }
    }
}
