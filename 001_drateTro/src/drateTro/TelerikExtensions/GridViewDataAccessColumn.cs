/*
 * Provides a grid column of small icon buttons, where each click advances an access level stored
 * on the row's data item. The index of the access level is the cell's TabIndex minus OffsetSpalte.
 * CreateCellElement reuses or creates the button, binds its image to the column's member path, and
 * stores the row item in Tag. OnClick changes role-settings rows only locally. For wage
 * access-right rows it cycles the level according to IsAllStates or IsExecuteOnly, then sends the
 * new level through WebApiLohn.Execute with CommandUpdate.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using drateTro.Formatter;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Lohn;
using static privoRo.Lohn.LohnRequestXamarin;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Gridview Column für Zugriffsrechte, ein Klick schaltet das Recht weiter
    /// </summary>
    public class GridViewDataAccessColumn : GridViewBoundColumnBase
    {
		/// <summary>
		/// The column is fixed to a default width and a minimum width of 24, sized for a 16-pixel
		/// image button.
		/// </summary>
		public GridViewDataAccessColumn()
		{
            this.SetValue(GridViewColumn.WidthProperty, new GridViewLength(24));
            this.SetValue(GridViewColumn.MinWidthProperty, (double)24);
            this.OffsetSpalte = 1;
            this.IsExecuteOnly = false;
            this.IsAllStates = false;
            // DictSpalten maps the index (TabIndex minus OffsetSpalte) to a role number. Every
            // index that can be clicked on a wage access-right row needs an entry, or the lookup
            // throws KeyNotFoundException.
            this.DictSpalten = new Dictionary<int, int>();
            this.CommandUpdate = eCommand.NoCommand;
        }

        public bool IsExecuteOnly { set; get; }
        public bool IsAllStates { set; get; }
        public int OffsetSpalte { set; get; }
        public Dictionary<int,int> DictSpalten { set; get; }
        public eCommand CommandUpdate { set; get; }

        private void OnClick(object sender, RoutedEventArgs e)
		{
			var uiControl = sender as RadButton;

			if (uiControl == null)
				return;

			var gridViewCell = uiControl.Parent as GridViewCell;
			if (gridViewCell == null)
				return;

			// The cell's TabIndex is used as its column position.
			int zeile = gridViewCell.TabIndex;

			// Settings are read from the clicked cell's own column when it is of this type;
			// otherwise they fall back to this instance.
			var gridViewDataAccessColumn = (gridViewCell.Column as GridViewDataAccessColumn) ?? this;
			var offset = gridViewDataAccessColumn.OffsetSpalte;
			var dictSpalten = gridViewDataAccessColumn.DictSpalten;
			
			if (uiControl.Tag is DataExtrasEinstellungenRolle.DataExtrasEinstellungenRolleZeile)
			{
				var lohnZugriffsrecht = uiControl.Tag as DataExtrasEinstellungenRolle.DataExtrasEinstellungenRolleZeile;
				// For example, TabIndex 3 with OffsetSpalte 1 reads and writes role index 2.
				var zugriff = lohnZugriffsrecht.GetRolle(zeile - offset);

				// The cycle is None to Write to Read and back to None; any other value, such as
				// Exec, is left unchanged.
				switch (zugriff)
				{
					case privoRo.Global.MyGlobalEnums.eZugriff.None:
						zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Write;
						break;
					case privoRo.Global.MyGlobalEnums.eZugriff.Write:
						zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Read;
						break;
					case privoRo.Global.MyGlobalEnums.eZugriff.Read:
						zugriff = privoRo.Global.MyGlobalEnums.eZugriff.None;
						break;
				}

				lohnZugriffsrecht.SetRolle(zeile - offset, zugriff);
			}

			if (uiControl.Tag is DataLohnZugriffsrechte.DataLohnZugriffsrechteZeile)
			{
				var lohnZugriffsrecht = uiControl.Tag as DataLohnZugriffsrechte.DataLohnZugriffsrechteZeile;
				var zugriff = lohnZugriffsrecht.GetRolle(zeile - offset);

                // IsAllStates is checked first, so it takes priority when both flags are set.
                if (gridViewDataAccessColumn.IsAllStates)
				{
					switch (zugriff)
					{
						case privoRo.Global.MyGlobalEnums.eZugriff.None:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Exec;
							break;
						case privoRo.Global.MyGlobalEnums.eZugriff.Exec:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Write;
							break;
						case privoRo.Global.MyGlobalEnums.eZugriff.Write:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Read;
							break;
						case privoRo.Global.MyGlobalEnums.eZugriff.Read:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.None;
							break;
					}
				}
                else if (gridViewDataAccessColumn.IsExecuteOnly)
				{
					// In execute-only mode the level toggles between None and Exec; Write or Read
					// are left as they are.
					switch (zugriff)
					{
						case privoRo.Global.MyGlobalEnums.eZugriff.None:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Exec;
							break;
						case privoRo.Global.MyGlobalEnums.eZugriff.Exec:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.None;
							break;
					}
				}
                else
				{
					switch (zugriff)
					{
						case privoRo.Global.MyGlobalEnums.eZugriff.None:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Write;
							break;
						case privoRo.Global.MyGlobalEnums.eZugriff.Write:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.Read;
							break;
						case privoRo.Global.MyGlobalEnums.eZugriff.Read:
							zugriff = privoRo.Global.MyGlobalEnums.eZugriff.None;
							break;
					}
				}
				// The row is updated locally before the request is sent, whatever the result of
				// the call.
				lohnZugriffsrecht.SetRolle(zeile - offset, zugriff);
				
				LohnRequest request = new LohnRequest();
				request.LohnZugriffsrecht = new DataLohnZugriffsrecht();
				request.LohnZugriffsrecht.Rollennummer = dictSpalten[zeile - offset];
				request.LohnZugriffsrecht.Zugriff = zugriff;
				request.LohnZugriffsrecht.ZugriffsrechtLfdNr = lohnZugriffsrecht.ZugriffsrechtLfdNr;
				// The update goes out with CommandUpdate, which defaults to eCommand.NoCommand
				// until it is set.
				WebApiLohn.Execute(gridViewDataAccessColumn.CommandUpdate, request );
			}

		}

		public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
		{
			// A recycled cell keeps its button, so the Click handler is attached only when a new
			// button is created.
			var uiControl = cell.Content as RadButton;

			if (uiControl == null)
			{
				uiControl = new RadButton
				{
					Padding = new Thickness(0),
					Background = Brushes.Transparent,
					BorderThickness = new Thickness(0),
					BorderBrush = Brushes.Transparent,
					Margin = new Thickness(0)
				};
				uiControl.Click += OnClick;
			}

			var formatierung = this.DataMemberBinding.Path.Path;

			Binding binding1 = BindingOperations.GetBinding(uiControl, RadButton.ContentProperty);

			// The content binding is replaced only when it is missing or points to a different
			// member path.
			if ((binding1 == null) || (binding1.Path?.Path != formatierung))
			{
				Binding binding2 = new Binding(formatierung) { Converter = new MyImage16Formatter() };

				uiControl.SetBinding(RadButton.ContentProperty, binding2);
			}

			// Tag is set on every call, so a reused button acts on the current row's item.
			uiControl.Tag = dataItem;

			return uiControl;
		}
	}
}
