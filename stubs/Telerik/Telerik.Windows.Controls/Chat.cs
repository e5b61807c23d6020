// Stand-in for Telerik UI for WPF: chat control with authors, text messages and an item converter.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls.ConversationalUI;

namespace Telerik.Windows.Controls.ConversationalUI
{
    public partial class Author
    {
        public Author()
        {
        }

        public Author(string name)
        {
            Name = name;
        }

        public Author(string name, ImageSource avatar)
        {
            Name = name;
            Avatar = avatar;
        }

        public string Name { get; set; }

        public ImageSource Avatar { get; set; }

        public object Data { get; set; }

        public override string ToString() => Name;
    }

    public enum MessageType
    {
        Text,
        Image,
        Card,
        Custom
    }

    /// <summary>A chat message from an author at a time.</summary>
    public abstract partial class MessageBase : System.ComponentModel.INotifyPropertyChanged
    {
        protected MessageBase(MessageType type, Author author, DateTime? creationDate = null)
        {
            Type = type;
            Author = author;
            CreationDate = creationDate ?? DateTime.Now;
        }

        public MessageType Type { get; }

        public Author Author { get; set; }

        public DateTime CreationDate { get; set; }

        public object Data { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    public partial class TextMessage : MessageBase
    {
        private string text;

        public TextMessage(Author author, string text) : this(author, text, DateTime.Now)
        {
        }

        public TextMessage(Author author, string text, DateTime? creationDate) : base(MessageType.Text, author, creationDate)
        {
            this.text = text;
        }

        public string Text
        {
            get => text;
            set
            {
                text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        public override string ToString() => Text;
    }

    /// <summary>A card with an image, a title (Text) and a subtitle.</summary>
    public partial class ImageCardMessage : MessageBase
    {
        public ImageCardMessage(Author author, DateTime creationDate) : base(MessageType.Card, author, creationDate)
        {
        }

        public ImageSource ImageSource { get; set; }

        public string Text { get; set; }

        public string SubTitle { get; set; }

        public override string ToString() => string.IsNullOrEmpty(SubTitle) ? Text : Text + Environment.NewLine + SubTitle;
    }

    /// <summary>Turns the items of RadChat.DataSource into messages and sent messages back into items.</summary>
    public interface IMessageConverter
    {
        MessageBase ConvertItem(object item);

        object ConvertMessage(MessageBase message);
    }
}

namespace Telerik.Windows.Controls
{
    public partial class SendMessageEventArgs : RoutedEventArgs
    {
        public SendMessageEventArgs(MessageBase message)
        {
            Message = message;
        }

        public MessageBase Message { get; }
    }

    /// <summary>
    /// A message list with an input line. Sending raises SendMessage; unless a handler marks it handled the message
    /// is added to DataSource (through MessageConverter) or to the own list.
    /// </summary>
    public partial class RadChat : Control
    {
        public static readonly DependencyProperty CurrentAuthorProperty = DependencyProperty.Register(
            nameof(CurrentAuthor), typeof(Author), typeof(RadChat), new PropertyMetadata(null));

        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
            nameof(DataSource), typeof(IEnumerable), typeof(RadChat), new PropertyMetadata(null, (d, e) => ((RadChat)d).OnDataSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));

        public static readonly DependencyProperty MessageConverterProperty = DependencyProperty.Register(
            nameof(MessageConverter), typeof(IMessageConverter), typeof(RadChat), new PropertyMetadata(null, (d, e) => ((RadChat)d).RebuildFromSource()));

        public static readonly DependencyProperty MessageTemplateSelectorProperty = DependencyProperty.Register(
            nameof(MessageTemplateSelector), typeof(DataTemplateSelector), typeof(RadChat), new PropertyMetadata(null));

        public static readonly DependencyProperty TypingIndicatorVisibilityProperty = DependencyProperty.Register(
            nameof(TypingIndicatorVisibility), typeof(Visibility), typeof(RadChat), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty TypingIndicatorTextProperty = DependencyProperty.Register(
            nameof(TypingIndicatorText), typeof(string), typeof(RadChat), new PropertyMetadata(null));

        private readonly ObservableCollection<MessageBase> messages = new ObservableCollection<MessageBase>();
        private readonly DockPanel root = new DockPanel();
        private readonly TextBox input = new TextBox { AcceptsReturn = false, MinHeight = 24 };

        /// <summary>
        /// The stub builds its message list, input line and typing indicator in code and shows them
        /// as its only visual child, so a control template set on it is not shown, unlike the
        /// Telerik control, whose look comes from a theme template.
        /// </summary>
        public RadChat()
        {
            var list = new ListBox { ItemsSource = messages, HorizontalContentAlignment = HorizontalAlignment.Stretch };
            list.ItemTemplateSelector = new MessageSelector(this, CreateMessageTemplate());
            var send = new Button { Content = "➤", MinWidth = 32, Margin = new Thickness(4, 0, 0, 0) };
            send.Click += (s, e) => SendInput();
            input.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter)
                {
                    SendInput();
                    e.Handled = true;
                }
            };
            var line = new DockPanel { Margin = new Thickness(0, 4, 0, 0) };
            DockPanel.SetDock(send, Dock.Right);
            line.Children.Add(send);
            line.Children.Add(input);
            var typing = new TextBlock { FontStyle = FontStyles.Italic };
            typing.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding(nameof(TypingIndicatorText)) { Source = this });
            typing.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(nameof(TypingIndicatorVisibility)) { Source = this });
            DockPanel.SetDock(line, Dock.Bottom);
            DockPanel.SetDock(typing, Dock.Bottom);
            root.Children.Add(line);
            root.Children.Add(typing);
            root.Children.Add(list);
            AddVisualChild(root);
            AddLogicalChild(root);
            messages.CollectionChanged += (s, e) =>
            {
                if (messages.Count > 0)
                    list.ScrollIntoView(messages[messages.Count - 1]);
            };
        }

        public Author CurrentAuthor
        {
            get => (Author)GetValue(CurrentAuthorProperty);
            set => SetValue(CurrentAuthorProperty, value);
        }

        public IEnumerable DataSource
        {
            get => (IEnumerable)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public IMessageConverter MessageConverter
        {
            get => (IMessageConverter)GetValue(MessageConverterProperty);
            set => SetValue(MessageConverterProperty, value);
        }

        /// <summary>Picks a message's template; where it gives none, the default template shows the message.</summary>
        public DataTemplateSelector MessageTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(MessageTemplateSelectorProperty);
            set => SetValue(MessageTemplateSelectorProperty, value);
        }

        public Visibility TypingIndicatorVisibility
        {
            get => (Visibility)GetValue(TypingIndicatorVisibilityProperty);
            set => SetValue(TypingIndicatorVisibilityProperty, value);
        }

        public string TypingIndicatorText
        {
            get => (string)GetValue(TypingIndicatorTextProperty);
            set => SetValue(TypingIndicatorTextProperty, value);
        }

        /// <summary>The messages shown.</summary>
        public ObservableCollection<MessageBase> Messages => messages;

        public event EventHandler<SendMessageEventArgs> SendMessage;

        /// <summary>Adds a message to the conversation.</summary>
        public void AddMessage(MessageBase message)
        {
            if (message == null)
                return;
            if (DataSource is IList list && MessageConverter != null)
            {
                var item = MessageConverter.ConvertMessage(message);
                if (item != null)
                {
                    list.Add(item);
                    if (!(DataSource is INotifyCollectionChanged))
                        messages.Add(message);
                    return;
                }
            }
            messages.Add(message);
        }

        public void AddMessage(Author author, string text)
        {
            AddMessage(new TextMessage(author, text));
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => root;

        protected override IEnumerator LogicalChildren => new[] { root }.GetEnumerator();

        protected override Size MeasureOverride(Size constraint)
        {
            root.Measure(constraint);
            return root.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            root.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private void SendInput()
        {
            var text = input.Text;
            if (string.IsNullOrWhiteSpace(text))
                return;
            input.Clear();
            var message = new TextMessage(CurrentAuthor, text, DateTime.Now);
            var args = new SendMessageEventArgs(message);
            SendMessage?.Invoke(this, args);
            if (!args.Handled)
                AddMessage(message);
        }

        private void OnDataSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldNotify)
                oldNotify.CollectionChanged -= Source_CollectionChanged;
            if (newValue is INotifyCollectionChanged newNotify)
                newNotify.CollectionChanged += Source_CollectionChanged;
            RebuildFromSource();
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var message = Convert(item);
                    if (message != null)
                        messages.Add(message);
                }
            }
            else
                RebuildFromSource();
        }

        private MessageBase Convert(object item) => item as MessageBase ?? MessageConverter?.ConvertItem(item);

        private void RebuildFromSource()
        {
            if (DataSource == null)
                return;
            messages.Clear();
            foreach (var item in DataSource)
            {
                var message = Convert(item);
                if (message != null)
                    messages.Add(message);
            }
        }

        private sealed class MessageSelector : DataTemplateSelector
        {
            private readonly RadChat chat;
            private readonly DataTemplate defaultTemplate;

            public MessageSelector(RadChat chat, DataTemplate defaultTemplate)
            {
                this.chat = chat;
                this.defaultTemplate = defaultTemplate;
            }

            public override DataTemplate SelectTemplate(object item, DependencyObject container)
                => chat.MessageTemplateSelector?.SelectTemplate(item, container) ?? defaultTemplate;
        }

        private static DataTemplate CreateMessageTemplate()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 4, 2, 4));
            var header = new FrameworkElementFactory(typeof(TextBlock));
            header.SetBinding(TextBlock.TextProperty, new System.Windows.Data.MultiBinding
            {
                StringFormat = "{0}  {1:g}",
                Bindings =
                {
                    new System.Windows.Data.Binding("Author.Name"),
                    new System.Windows.Data.Binding(nameof(MessageBase.CreationDate)),
                },
            });
            header.SetValue(TextBlock.FontWeightProperty, FontWeights.SemiBold);
            header.SetValue(TextBlock.ForegroundProperty, Brushes.Gray);
            var image = new FrameworkElementFactory(typeof(Image));
            image.SetBinding(Image.SourceProperty, new System.Windows.Data.Binding(nameof(ImageCardMessage.ImageSource)) { FallbackValue = null });
            image.SetValue(FrameworkElement.MaxHeightProperty, 32d);
            image.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Left);
            var body = new FrameworkElementFactory(typeof(TextBlock));
            body.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding());
            body.SetValue(TextBlock.TextWrappingProperty, TextWrapping.Wrap);
            panel.AppendChild(header);
            panel.AppendChild(image);
            panel.AppendChild(body);
            return new DataTemplate { VisualTree = panel };
        }
    }
}
