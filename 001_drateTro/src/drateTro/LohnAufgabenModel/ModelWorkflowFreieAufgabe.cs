/*
 * Shows one free task as a chat and lets the user answer it, mark it read or close it, through
 * server calls made with WebApiLohn. The constructor wires every subscription, then runs the
 * select command; its result fills Document, AktAufgabe and AktFreieAufgabe on the main thread. A
 * non-null AktFreieAufgabe runs InitView, which fills Messages from the task's conversations and
 * sets the Can* flags that control which buttons are visible. A PDF Document is read from
 * MyDocumentCache into MyPdfDocument. The update and close commands send Antwort with the current
 * task and then request a refresh of the task list.
 */
using GdPicture;
using zendedor.PdfModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Controls.FloatingWindow;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.LohnRequestXamarin;
using static privoRo.Lohn.LohnResult;
using static privoRo.Lohn.Workflow.DataBridalorFreieAufgabe;

namespace drateTro.LohnAufgabenModel
{
  public class ModelWorkflowFreieAufgabe : ModelLohnAufgabenBase
  {
    /// <summary>
    /// Taken from the first item of the select result's BridalorFreieAufgabeClient list, or null if
    /// that list is null or empty. It also decides which rule the update command's can-execute
    /// uses.
    /// </summary>
    private DataBridalorFreieAufgabeClient _aktFreieAufgabe;
    public DataBridalorFreieAufgabeClient AktFreieAufgabe
    {
      get => _aktFreieAufgabe;
      set => this.SetProperty(ref _aktFreieAufgabe, value);
    }

    private string _antwort;
    public string Antwort
    {
      get => _antwort;
      set => this.SetProperty(ref _antwort, value);
    }

    public class MyChatItem
    {
      public string Author { get; set; }
      public DateTime DateTime { get; set; }
      public string Text { get; set; }
      public HorizontalAlignment Alignment { get; set; }
    }

    /// <summary>
    /// Created once in the constructor. InitView only appends to it and never clears it.
    /// </summary>
    private RadObservableCollection<MessageBase> _messages;
    public RadObservableCollection<MessageBase> Messages
    {
      get => _messages;
      set => this.SetProperty(ref _messages, value);
    }

    /// <summary>
    /// InitView sets this to the author it uses for Request entries, so those messages belong to
    /// the current author.
    /// </summary>
    private Author _currentAuthor;
    public Author CurrentAuthor
    {
      get => _currentAuthor;
      set => this.SetProperty(ref _currentAuthor, value);
    }

    /// <summary>
    /// The Can* flags below start false and are only ever set to true, in InitView. Their values
    /// drive button visibility through the bindings made in the constructor.
    /// </summary>
    private bool _canCloseAufgabe;
    public bool CanCloseAufgabe
    {
      get => _canCloseAufgabe;
      set => this.SetProperty(ref _canCloseAufgabe, value);
    }

    private bool _canAnswer;
    public bool CanAnswer
    {
      get => _canAnswer;
      set => this.SetProperty(ref _canAnswer, value);
    }

    private bool _canUploadDocument;
    public bool CanUploadDocument
    {
      get => _canUploadDocument;
      set => this.SetProperty(ref _canUploadDocument, value);
    }

    private IMyPdfDocument _myPdfDocument = null;
    public IMyPdfDocument MyPdfDocument
    {
      get => _myPdfDocument;
      set => this.SetProperty(ref _myPdfDocument, value);
    }

    private DataDmsDocumentLohn _document = null;
    public DataDmsDocumentLohn Document
    {
      get => _document;
      set => this.SetProperty(ref _document, value);
    }

    private bool _canReadZurKenntnis;
    public bool CanReadZurKenntnis
    {
      get => _canReadZurKenntnis;
      set => this.SetProperty(ref _canReadZurKenntnis, value);
    }

    public ModelWorkflowFreieAufgabe(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
    {
      Messages = new RadObservableCollection<MessageBase>();

      // Only PDF documents get a preview. If the cache returns null bytes, MyPdfDocument keeps its
      // previous value.
      this.WhenAnyValue(x => x.Document)
      .Subscribe(async (DataDmsDocumentLohn doc) =>
      {
        if (doc == null) return;
        if (doc.Dateiformat != MyGlobalEnums.eDateiformat.Pdf) return;
        byte[] content = MyDocumentCache.GetDocument(doc);
        if (content != null)
        {
          MyPdfDocument = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(content);
        }
      });

      CommandSelectAufgabe = ReactiveCommand.CreateFromObservable(SelectAufgabe);
      // The can-execute rule depends on the task kind. The two read-only kinds only need a
      // positive LfdNr; for example, a text-to-read task with LfdNr 5 is enabled even with an
      // empty Antwort. All other kinds, including a null task that matches no case, also need a
      // non-empty Antwort. For example, LfdNr 5 with Antwort "" gives false, and a null task gives
      // null > 0, which is false.
      var canUpdateAufgabe = this.WhenAnyValue(x => x.AktFreieAufgabe, x => x.Antwort, (freieAufgabe, antwort) =>
      {
        switch (freieAufgabe?.ArtFreieAufgabe)
        {
          case eArtFreieAufgabe.AufgabeVonMitarbeiterAnTeam:
          case eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterOhneAbfrageDokument:
          case eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterMitAbfrageDokument:
          case eArtFreieAufgabe.AnforderungUnterschriftVonTeamAnMitarbeiter:
          case eArtFreieAufgabe.AufgabeWiedervorlageAnTeam:
            break;
          case eArtFreieAufgabe.TextVonTeamAnMitarbeiterZurKenntnis:
            return freieAufgabe?.BridalorFreieAufgabeLfdNr > 0;
          case eArtFreieAufgabe.DokumentVonTeamAnMitarbeiterZurKenntnis:
            return freieAufgabe?.BridalorFreieAufgabeLfdNr > 0;
        }
        return freieAufgabe?.BridalorFreieAufgabeLfdNr > 0 && antwort?.Length > 0;
      });
      CommandUpdateAufgabe = ReactiveCommand.CreateFromObservable(UpdateAufgabe, canUpdateAufgabe);
      // CommandCloseAufgabe is assigned only after this lambda is created. That works because the
      // property is read when the command runs, not when the lambda is built.
      CommandCloseAufgabePrompt = ReactiveCommand.Create(() =>
      {
        if (!MyRadWindow.ConfirmFluent("GlobalHeader-AufgabeSchliessen"))
        {
          return;
        }
        CommandCloseAufgabe.Execute().Subscribe();
      });
      CommandCloseAufgabe = ReactiveCommand.CreateFromObservable(CloseAufgabe);

      // Results are handled on the main thread because the properties set here are bound to the
      // UI. Document is set first, so the PDF load starts before InitView runs.
      CommandSelectAufgabe.ObserveOn(RxSchedulers.MainThreadScheduler)
      .Subscribe(result =>
      {

        Document = result?.LohnPersonalakteDatei;
        AktAufgabe.CopyFrom(result?.WorkflowAufgabe);
        AktFreieAufgabe = result?.BridalorFreieAufgabeClient?.FirstOrDefault();
      });

      // Null values are filtered out, so InitView always receives a task. Each new non-null value
      // adds its conversations to Messages again.
      this.WhenAnyValue(x => x.AktFreieAufgabe)
      .Where(x => x != null)
      .Subscribe(InitView);

      // This must come after the subscriptions above. The result of the command is handled only by
      // observers that are already subscribed when it arrives.
      CommandSelectAufgabe.Execute().Subscribe();

      // A successful answer or close both ask for the task list to be refreshed.
      CommandUpdateAufgabe.Subscribe(p =>
      {
        RefreshData(eAction.RefreshAufgaben);
      });
      CommandCloseAufgabe.Subscribe(p =>
      {
        RefreshData(eAction.RefreshAufgaben);
      });

      // The answer and read buttons run the same update command, and only their visibility
      // differs. The BooleanToVisibilityConverter turns a false flag into Collapsed. The
      // close-with-prompt button asks for confirmation before it closes the task.
      DynamicButtons.Clear();
      var btAntworten = CreateDefaultConfirmButton("GlobalHeader-Antworten");
      btAntworten.Command = CommandUpdateAufgabe;
      btAntworten.SetBinding(Button.VisibilityProperty, new Binding("CanAnswer") { Converter = new BooleanToVisibilityConverter() });
      var btGelesen = CreateDefaultConfirmButton("GlobalHeader-Gelesen");
      btGelesen.Command = CommandUpdateAufgabe;
      btGelesen.SetBinding(Button.VisibilityProperty, new Binding("CanReadZurKenntnis") { Converter = new BooleanToVisibilityConverter() });
      var btAbschliessenPrompt = CreateDefaultConfirmButton("GlobalHeader-AufgabeAbschliessen");
      btAbschliessenPrompt.Command = CommandCloseAufgabePrompt;
      btAbschliessenPrompt.SetBinding(Button.VisibilityProperty, new Binding("CanCloseAufgabe") { Converter = new BooleanToVisibilityConverter() });
      var btAbschliessen = CreateDefaultConfirmButton("GlobalHeader-AufgabeAbschliessen");
      btAbschliessen.Command = CommandCloseAufgabe;
      btAbschliessen.SetBinding(Button.VisibilityProperty, new Binding("CanCloseAufgabe") { Converter = new BooleanToVisibilityConverter() });

      DynamicButtons.Add(btAntworten);
      DynamicButtons.Add(btGelesen);
      DynamicButtons.Add(btAbschliessenPrompt);
    }

    private void InitView(DataBridalorFreieAufgabeClient client)
    {
      // A task without a positive LfdNr gets no messages and no flags.
      if (client.BridalorFreieAufgabeLfdNr <= 0)
        return;
      if (AktFreieAufgabe.ArtFreieAufgabe == eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterMitAbfrageDokument)
      {
        CanUploadDocument = true;
      }

      // Request entries are shown on the right under the current author, and Response entries on
      // the left. Conversations of any other kind are skipped. Each author's Name is set again
      // from every entry assigned to it.
      var leftAuthor = new Author("leftAuthor");
      var rightAuthor = new Author("rightAuthor");
      CurrentAuthor = rightAuthor;


      foreach (DataConversation conversation in client.Conversations)
      {
        if (conversation.ArtOfConversation == eArtConversation.Request)
        {
          rightAuthor.Name = conversation.Author;
          Messages.Add(new TextMessage(rightAuthor, conversation.Text, conversation.Date));
        }
        else if (conversation.ArtOfConversation == eArtConversation.Response)
        {
          leftAuthor.Name = conversation.Author;
          Messages.Add(new TextMessage(leftAuthor, conversation.Text, conversation.Date));
        }
      }
      // Only tasks from an employee to the team can be answered and closed here.
      if (client.ArtFreieAufgabe == eArtFreieAufgabe.AufgabeVonMitarbeiterAnTeam)
      {
        CanAnswer = true;
        CanCloseAufgabe = true;
      }
      // Both read-only kinds show the read button, which runs the update command without needing
      // an answer.
      if (client.ArtFreieAufgabe == eArtFreieAufgabe.TextVonTeamAnMitarbeiterZurKenntnis
        || client.ArtFreieAufgabe == eArtFreieAufgabe.DokumentVonTeamAnMitarbeiterZurKenntnis)
      {
        CanReadZurKenntnis = true;
      }
    }

    public ReactiveCommand<Telerik.Windows.Controls.RadChat, RxVoid> CommandChatLoaded { get; set; }
    public ReactiveCommand<RxVoid, LohnResult> CommandSelectAufgabe { get; set; }
    public ReactiveCommand<RxVoid, LohnResult> CommandUpdateAufgabe { get; set; }
    public ReactiveCommand<RxVoid, RxVoid> CommandCloseAufgabePrompt { get; set; }
    public ReactiveCommand<RxVoid, LohnResult> CommandCloseAufgabe { get; set; }


    /// <summary>
    /// The server call is wrapped in an observable so that the command runs it when executed. Only
    /// AktAufgabe is sent, so it must already identify the task when the constructor runs.
    /// </summary>
    private IObservable<LohnResult> SelectAufgabe()
    {
      return Signal.Start(() =>
      {
        var request = new LohnRequest();
        request.WorkflowAufgabe = AktAufgabe;
        return WebApiLohn.Execute(eCommand.SelectFreieAufgabe, request);
      });
    }

    /// <summary>
    /// The answer text travels in QueryParamString together with both the workflow task and the
    /// free task.
    /// </summary>
    private IObservable<LohnResult> UpdateAufgabe()
    {
      return Signal.Start(() =>
      {
        var request = new LohnRequest();
        request.WorkflowAufgabe = AktAufgabe;
        request.QueryParamString = Antwort;
        request.BridalorFreieAufgabe = AktFreieAufgabe;
        return WebApiLohn.Execute(eCommand.UpdateFreieAufgabe, request);
      });
    }

    /// <summary>
    /// Sends the same fields as UpdateAufgabe, including any current Antwort, but with the finish
    /// command.
    /// </summary>
    private IObservable<LohnResult> CloseAufgabe()
    {

      return Signal.Start(() =>
      {
        var request = new LohnRequest();
        request.WorkflowAufgabe = AktAufgabe;
        request.QueryParamString = Antwort;
        request.BridalorFreieAufgabe = AktFreieAufgabe;
        return WebApiLohn.Execute(eCommand.FinishFreieAufgabe, request);
      });
    }

    /// <summary>
    /// No extra work is done before or after a refresh for this model.
    /// </summary>
    public override void BeginRefresh(eAction action)
    {

    }

    public override void EndRefresh(eAction action)
    {

    }

    public override void OnCancel()
    {
      base.OnCancel();
    }
  }
}
