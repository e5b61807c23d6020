/*
 * Draws a colored alert box by building its whole visual tree in code: ApplyTypeStyle picks colors
 * from Type and frame shape from Variant, then creates a fresh Grid with an icon, an optional
 * title, the body and an optional expand button, and sets that Grid as Child. Every registered
 * change callback, as well as OnApplyTemplate, Loaded and the expand button click, leads to
 * ApplyTypeStyle, so each change discards and rebuilds all children. The private _isExpanded flag
 * carries the expanded state from one rebuild to the next, and IsInitiallyExpanded seeds it until
 * the user first clicks the button. Three font families are looked up once in application
 * resources and shared by all instances.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace drateTro.UserControls;

/// <summary>
/// Derives from Border, so the generated Grid becomes its single Child and Background, BorderBrush,
/// BorderThickness and CornerRadius form the alert frame.
/// </summary>
public class BridalorAlert : Border
{
	// Dependency Properties
	public static readonly DependencyProperty MessageProperty =
		DependencyProperty.Register("Message", typeof(string), typeof(BridalorAlert),
			new PropertyMetadata("Alert message", OnContentChanged));

	public static readonly DependencyProperty TitleProperty =
		DependencyProperty.Register("Title", typeof(string), typeof(BridalorAlert),
			new PropertyMetadata(string.Empty, OnContentChanged));

	/// <summary>
	/// AlertContent takes priority over Message: when it is non-null, the Message text is not shown
	/// at all.
	/// </summary>
	public static readonly DependencyProperty AlertContentProperty =
		DependencyProperty.Register("AlertContent", typeof(object), typeof(BridalorAlert),
			new PropertyMetadata(null, OnContentChanged));

	/// <summary>
	/// Any Type value other than Success, Warning or Error falls into the blue default branch of
	/// ApplyTypeStyle.
	/// </summary>
	public static readonly DependencyProperty TypeProperty =
		DependencyProperty.Register("Type", typeof(BridalorAlertType), typeof(BridalorAlert),
			new PropertyMetadata(BridalorAlertType.Info, OnTypeChanged));

	public static readonly DependencyProperty VariantProperty =
		DependencyProperty.Register("Variant", typeof(BridalorAlertVariant), typeof(BridalorAlert),
			new PropertyMetadata(BridalorAlertVariant.Standard, OnVariantChanged));

	public static readonly DependencyProperty ShowExpanderProperty =
		DependencyProperty.Register("ShowExpander", typeof(bool), typeof(BridalorAlert),
			new PropertyMetadata(false, OnShowExpanderChanged));

	/// <summary>
	/// Registered without a change callback, so a new value is used only at the next rebuild
	/// triggered by another property, Loaded or a click.
	/// </summary>
	public static readonly DependencyProperty MaxLinesCollapsedProperty =
		DependencyProperty.Register("MaxLinesCollapsed", typeof(int), typeof(BridalorAlert),
			new PropertyMetadata(2));

	/// <summary>
	/// Its callback honors this only while _hasBeenInteracted is false, so after the first click of
	/// the expand button later changes are ignored there.
	/// </summary>
	public static readonly DependencyProperty IsInitiallyExpandedProperty =
		DependencyProperty.Register("IsInitiallyExpanded", typeof(bool), typeof(BridalorAlert),
			new PropertyMetadata(false, OnIsInitiallyExpandedChanged));


	/// <summary>
	/// Lazy caches shared by all alerts; a lookup that yields null because the resource is not a
	/// FontFamily is retried at the next access, and FindResource throws when the key is missing.
	/// </summary>
	private static FontFamily _fontAweSomeRegularFont;
	private static FontFamily _fontRobotoMediumFont;
	private static FontFamily _fontRobotoRegularFont;

	public static FontFamily FontAweSomeRegularFont
	{
		get
		{
			if (_fontAweSomeRegularFont == null)
				_fontAweSomeRegularFont = Application.Current.FindResource("FontAwesomeRegular") as FontFamily;

			return _fontAweSomeRegularFont;
		}
	}

	public static FontFamily FontRobotoMediumFont
	{
		get
		{
			if (_fontRobotoMediumFont == null)
				_fontRobotoMediumFont = Application.Current.FindResource("RobotoMediumFont") as FontFamily;

			return _fontRobotoMediumFont;
		}
	}

	public static FontFamily FontRobotoRegularFont
	{
		get
		{
			if (_fontRobotoRegularFont == null)
				_fontRobotoRegularFont = Application.Current.FindResource("RobotoRegularFont") as FontFamily;

			return _fontRobotoRegularFont;
		}
	}


	/// <summary>
	/// Makes WPF look up a theme style keyed by this type instead of the one for Border.
	/// </summary>
	static BridalorAlert()
	{
		DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorAlert),
			new FrameworkPropertyMetadata(typeof(BridalorAlert)));
	}


	/// <summary>
	/// Type, Variant, ShowExpander and the three content properties all route to the same full
	/// rebuild; these callbacks differ only in name.
	/// </summary>
	private static void OnTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is BridalorAlert alert)
		{
			alert.ApplyTypeStyle();
		}
	}

	private static void OnVariantChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is BridalorAlert alert)
		{
			alert.ApplyTypeStyle();
		}
	}
	private static void OnShowExpanderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is BridalorAlert alert)
		{
			alert.ApplyTypeStyle();
		}
	}
	private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is BridalorAlert alert)
		{
			alert.ApplyTypeStyle();
		}
	}

	/// <summary>
	/// These point at the elements created by the latest rebuild; _messageTextBlock keeps its
	/// earlier value when AlertContent is used instead.
	/// </summary>
	private TextBlock _messageTextBlock;
	private Button _expandButton;
	private Grid _mainGrid;
	private Border _contentContainer;
	/// <summary>
	/// _isExpanded lasts across rebuilds; _hasBeenInteracted becomes true on the first click and
	/// then stays true.
	/// </summary>
	private bool _isExpanded;
	private bool _hasBeenInteracted;


	/// <summary>
	/// Before any click, a changed IsInitiallyExpanded overwrites the current expansion and
	/// rebuilds at once.
	/// </summary>
	private static void OnIsInitiallyExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is BridalorAlert alert && !alert._hasBeenInteracted)
		{
			alert._isExpanded = (bool)e.NewValue;
			alert.ApplyTypeStyle();
		}
	}

	/// <summary>
	/// Sets the inherited text font on this element, so text below it, including AlertContent, uses
	/// it unless overridden; the first construction also triggers the resource lookup.
	/// </summary>
	public BridalorAlert()
	{
		// Default font setzen
		TextElement.SetFontFamily(this, FontRobotoRegularFont);

		// Each Loaded event resets _isExpanded from IsInitiallyExpanded without checking
		// _hasBeenInteracted, then rebuilds.
		Loaded += (s, e) =>
		{
			_isExpanded = IsInitiallyExpanded;
			ApplyTypeStyle();
		};
	}

	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();
		// ApplyTypeStyle reads no template parts, so this call only rebuilds the children again.
		ApplyTypeStyle();
	}

	private void ApplyTypeStyle()
	{
		// Farben basierend auf Alert-Typ (einheitlich für alle Varianten)
		Color backgroundColor, borderColor, textColor, iconColor;

		switch (Type)
		{
			case BridalorAlertType.Success:
				backgroundColor = Color.FromRgb(240, 253, 244); // green-50
				borderColor = Color.FromRgb(34, 197, 94);       // green-500
				textColor = Color.FromRgb(21, 128, 61);         // green-700
				iconColor = Color.FromRgb(34, 197, 94);         // green-500
				break;

			case BridalorAlertType.Warning:
				backgroundColor = Color.FromRgb(254, 252, 232); // yellow-50
				borderColor = Color.FromRgb(161, 98, 7);       // yellow-700
				textColor = Color.FromRgb(161, 98, 7);         // yellow-700
				iconColor = Color.FromRgb(161, 98, 7);         // yellow-700
				break;

			case BridalorAlertType.Error:
				backgroundColor = Color.FromRgb(254, 242, 242); // red-50
				borderColor = Color.FromRgb(239, 68, 68);       // red-500
				textColor = Color.FromRgb(185, 28, 28);         // red-700
				iconColor = Color.FromRgb(239, 68, 68);         // red-500
				break;

			default: // Info
				backgroundColor = Color.FromRgb(239, 246, 255); // blue-50
				borderColor = Color.FromRgb(59, 130, 246);      // blue-500
				textColor = Color.FromRgb(29, 78, 216);         // blue-700
				iconColor = Color.FromRgb(59, 130, 246);        // blue-500
				break;
		}

		// Hauptstyling
		Background = new SolidColorBrush(backgroundColor);
		// These brushes, and the thickness, radius, padding and margin below, are set as local
		// values on every rebuild, so they override the same properties set by a style or a
		// caller.
		BorderBrush = new SolidColorBrush(borderColor);

		// Border-Stil basierend auf Variante
		if (Variant == BridalorAlertVariant.LeftBorder)
		{
			// LeftBorder gives a 4 px stripe on the left only with square corners; every other
			// variant gets a 1 px frame with 8 px corners.
			BorderThickness = new Thickness(4, 0, 0, 0);
			CornerRadius = new CornerRadius(0);
		}
		else
		{
			BorderThickness = new Thickness(1);
			CornerRadius = new CornerRadius(8);
		}

		Padding = new Thickness(16, 12, 16, 12);
		Margin = new Thickness(4, 6, 4, 6);

		// Content-Struktur erstellen
		_mainGrid = new Grid();
		// Two auto rows (header, body) and the columns icon and text, plus a third auto column
		// only when the expand button will exist.
		_mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // Header
		_mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // Content
		_mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto }); // Icon
		_mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); // Text

		if (ShowExpander)
		{
			_mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto }); // Expander
		}

		// Icon-Element
		UIElement iconElement;
		// Only LeftBorder alerts of Type Warning or Error show a FontAwesome glyph; every other
		// combination gets a 12 px dot shifted down 4 px.
		if (Type == BridalorAlertType.Warning && Variant == BridalorAlertVariant.LeftBorder)
		{
			iconElement = new TextBlock
			{
				Text = MyLBImageButtonIconType.Warning,
				FontFamily = FontAweSomeRegularFont,
				FontSize = 16,
				Foreground = new SolidColorBrush(iconColor),
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(0, 0, 12, 0)
			};
		}
		else if (Type == BridalorAlertType.Error && Variant == BridalorAlertVariant.LeftBorder)
		{
			iconElement = new TextBlock
			{
				Text = MyLBImageButtonIconType.Error,
				FontFamily = FontAweSomeRegularFont,
				FontSize = 16,
				Foreground = new SolidColorBrush(iconColor),
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(0, 0, 12, 0)
			};
		}
		else
		{
			iconElement = new Ellipse
			{
				Width = 12,
				Height = 12,
				Fill = new SolidColorBrush(iconColor),
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(0, 4, 12, 0)
			};
		}

		Grid.SetRow(iconElement, 0);
		Grid.SetColumn(iconElement, 0);
		_mainGrid.Children.Add(iconElement);

		// Title (falls vorhanden)
		if (!string.IsNullOrEmpty(Title))
		{
			// The title sits beside the icon in row 0; when Title is null or empty, nothing is
			// added and the icon alone sizes row 0.
			var titleElement = new TextBlock
			{
				Text = Title,
				FontFamily = FontRobotoRegularFont,
				Foreground = new SolidColorBrush(textColor),
				FontSize = 11,
				TextWrapping = TextWrapping.Wrap,
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(0, 0, 0, 8)
			};
			Grid.SetRow(titleElement, 0);
			Grid.SetColumn(titleElement, 1);
			_mainGrid.Children.Add(titleElement);
		}

		// Content-Bereich
		_contentContainer = new Border
		{
			VerticalAlignment = VerticalAlignment.Top
		};

		if (AlertContent != null)
		{
			var contentPresenter = new ContentPresenter
			{
				Content = AlertContent
			};

			// MaxHeight setzen falls Expander aktiviert und eingeklappt
			if (ShowExpander && !_isExpanded)
			{
				// Collapsed custom content is clipped to CalculateMaxHeight with no ellipsis; with
				// the default MaxLinesCollapsed of 2, that is 26.4 px.
				contentPresenter.MaxHeight = CalculateMaxHeight();
			}
			else
			{
				contentPresenter.MaxHeight = double.PositiveInfinity;
			}

			_contentContainer.Child = contentPresenter;
		}
		else
		{
			// Fallback zu Message Text
			_messageTextBlock = new TextBlock
			{
				Text = Message,
				Foreground = new SolidColorBrush(textColor),
				FontSize = 11,
				FontFamily = FontRobotoRegularFont,
				TextWrapping = TextWrapping.Wrap
			};


			if (ShowExpander && !_isExpanded)
			{
				// Height comes from font metrics: FontSize times the family's LineSpacing times
				// MaxLinesCollapsed, e.g. with a LineSpacing of 1.2 and 2 lines, 11 × 1.2 × 2 =
				// 26.4 px; this depends on FontRobotoRegularFont having been found.
				_messageTextBlock.MaxHeight = _messageTextBlock.FontSize * _messageTextBlock.FontFamily.LineSpacing * MaxLinesCollapsed;
				_messageTextBlock.TextTrimming = TextTrimming.CharacterEllipsis;
			}
			else
			{
				_messageTextBlock.MaxHeight = double.PositiveInfinity;
				_messageTextBlock.TextTrimming = TextTrimming.None;
			}

			_contentContainer.Child = _messageTextBlock;
		}

		// The body always goes in row 1, column 1, under the title and right of the icon.
		Grid.SetRow(_contentContainer, 1);
		Grid.SetColumn(_contentContainer, 1);
		_mainGrid.Children.Add(_contentContainer);

		// Expander Button (falls aktiviert)
		if (ShowExpander)
		{
			// Column 2 exists only when ShowExpander is true, matching this branch; the button
			// spans both rows, and its icon and tooltip follow the current _isExpanded.
			_expandButton = new Button
			{
				Content = CreateExpandIcon(_isExpanded, iconColor),
				Background = Brushes.Transparent,
				BorderThickness = new Thickness(0),
				Padding = new Thickness(0, 0, 0, 4),
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(8, 0, 0, 0),
				Cursor = System.Windows.Input.Cursors.Hand,
				ToolTip = _isExpanded ? "Weniger anzeigen" : "Mehr anzeigen"
			};

			// The handler is attached to a new button on each rebuild; the previous button leaves
			// the tree along with the old Grid.
			_expandButton.Click += ExpandButton_Click;

			Grid.SetRow(_expandButton, 0);
			Grid.SetColumn(_expandButton, 2);
			Grid.SetRowSpan(_expandButton, 2);
			_mainGrid.Children.Add(_expandButton);
		}

		// Replacing Child discards the previous Grid and every element built for it.
		Child = _mainGrid;
	}

	private void ExpandButton_Click(object sender, RoutedEventArgs e)
	{
		// Toggles the state and marks the interaction so the IsInitiallyExpanded callback stops
		// applying, then rebuilds to update the height limit and the arrow.
		_isExpanded = !_isExpanded;
		_hasBeenInteracted = true;
		ApplyTypeStyle();
	}

	/// <summary>
	/// A fixed 13.2 px per line times MaxLinesCollapsed, used only for AlertContent; e.g. 3 lines
	/// give 39.6 px.
	/// </summary>
	private double CalculateMaxHeight()
	{
		// Schätzung basierend auf Zeilenhöhe
		// Da wir nicht direkt auf die Textzeilen zugreifen können,
		// verwenden wir eine Annäherung
		return 13.2 * MaxLinesCollapsed;
	}

	/// <summary>
	/// Returns a chevron Path that Stretch.Uniform scales to fit 16 × 16, pointing up when expanded
	/// and down when collapsed, filled with the alert's icon color.
	/// </summary>
	private UIElement CreateExpandIcon(bool isExpanded, Color color)
	{
		// Pfeil-Icon erstellen
		var path = new Path
		{
			Width = 16,
			Height = 16,
			Stretch = Stretch.Uniform,
			Fill = new SolidColorBrush(color)
		};

		if (isExpanded)
		{
			// Nach oben zeigender Pfeil (ausgeklappt)
			path.Data = Geometry.Parse("M4.5 15.75l7.5-7.5 7.5 7.5");
		}
		else
		{
			// Nach unten zeigender Pfeil (eingeklappt)
			path.Data = Geometry.Parse("M19.5 8.25l-7.5 7.5-7.5-7.5");
		}

		return path;
	}

	// Properties für Databinding
	public string Message
	{
		// Setting any of these wrappers to a different value goes through SetValue to the
		// registered callback, so every property except MaxLinesCollapsed rebuilds the alert.
		get => (string)GetValue(MessageProperty);
		set => SetValue(MessageProperty, value);
	}

	public string Title
	{
		get => (string)GetValue(TitleProperty);
		set => SetValue(TitleProperty, value);
	}

	public object AlertContent
	{
		get => GetValue(AlertContentProperty);
		set => SetValue(AlertContentProperty, value);
	}

	public BridalorAlertType Type
	{
		get => (BridalorAlertType)GetValue(TypeProperty);
		set => SetValue(TypeProperty, value);
	}

	public BridalorAlertVariant Variant
	{
		get => (BridalorAlertVariant)GetValue(VariantProperty);
		set => SetValue(VariantProperty, value);
	}

	public bool ShowExpander
	{
		get => (bool)GetValue(ShowExpanderProperty);
		set => SetValue(ShowExpanderProperty, value);
	}

	public int MaxLinesCollapsed
	{
		get => (int)GetValue(MaxLinesCollapsedProperty);
		set => SetValue(MaxLinesCollapsedProperty, value);
	}

	public bool IsInitiallyExpanded
	{
		get => (bool)GetValue(IsInitiallyExpandedProperty);
		set => SetValue(IsInitiallyExpandedProperty, value);
	}
}
