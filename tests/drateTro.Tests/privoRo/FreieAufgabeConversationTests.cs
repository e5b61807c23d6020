/*
 * Drives a free task through StartOrAddConversation, CanResponse, Complete and AddConversation,
 * checking who may write next, how entries are numbered and addressed, and when the thread closes.
 * Every test builds its task with the Aufgabe helper, so employee 12 and group 3 are always the
 * parties, and other numbers act as team members. The expected status, ids and receivers follow
 * from the order of calls in each test.
 */
using System;
using privoRo.Lohn.Workflow;
using Xunit;
using static privoRo.Lohn.Workflow.DataBridalorFreieAufgabe;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The conversation thread of a free task between an employee (12) and a team (group 3).
    /// </summary>
    public class FreieAufgabeConversationTests
    {
        /// <summary>
        /// The fixed due date lets the first entry be checked to take FaelligAm as its DueDate.
        /// </summary>
        private static DataBridalorFreieAufgabe Aufgabe(eArtFreieAufgabe art) => new DataBridalorFreieAufgabe
        {
            Version = 1,
            ArtFreieAufgabe = art,
            FkInternetMandantLohnMitarbeiterLfdNr = 12,
            FkBridalorFunktionsmatrixGruppeLfdNr = 3,
            FaelligAm = new DateTime(2024, 5, 31),
        };

        [Fact]
        public void EmployeeAsksTheTeamAndATeamMemberAnswers()
        {
            var aufgabe = Aufgabe(eArtFreieAufgabe.AufgabeVonMitarbeiterAnTeam);

            // The employee opens the thread, so the entry is a Request with id 1 addressed to
            // group 3. The task then waits for a response that a team member such as 7 may give,
            // but the author 12 may not.
            var frage = aufgabe.StartOrAddConversation("Frage", 12);

            Assert.Equal((1, eArtConversation.Request, 3, new DateTime(2024, 5, 31)), (frage.Id, frage.ArtOfConversation, frage.FkReceiverBridalorFunktionsmatrixGruppeLfdNr, frage.DueDate));
            Assert.Equal(eStatus.WaitForResponse, aufgabe.Status);
            Assert.True(aufgabe.IsDurchMitarbeiterGestartet);
            Assert.False(aufgabe.CanResponse(12));
            Assert.True(aufgabe.CanResponse(7));

            // The reply gets the next id, 2, is authored for group 3 and is addressed back to
            // employee 12.
            var antwort = aufgabe.StartOrAddConversation("Antwort", 7);

            Assert.Equal((2, eArtConversation.Response, 3, 12), (antwort.Id, antwort.ArtOfConversation, antwort.FkAuthorBridalorFunktionsmatrixGruppeLfdNr, antwort.FkReceiverInternetMandantLohnMitarbeiterLfdNr));
            Assert.Equal(eStatus.Responsed, aufgabe.Status);
        }

        [Fact]
        public void TeamAsksTheEmployeeAndTheEmployeeAnswers()
        {
            var aufgabe = Aufgabe(eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterOhneAbfrageDokument);
            aufgabe.StartOrAddConversation("Bitte Bescheinigung einreichen", 7);

            Assert.False(aufgabe.CanResponse(7));
            Assert.True(aufgabe.CanResponse(12));
        }

        [Fact]
        public void CompletedTaskTakesNoFurtherEntries()
        {
            var aufgabe = Aufgabe(eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterOhneAbfrageDokument);
            aufgabe.StartOrAddConversation("Bitte Bescheinigung einreichen", 7);

            // Only the first Complete succeeds and records caller 7 as the one who finished the
            // task. After that, StartOrAddConversation returns null and AddConversation throws.
            Assert.True(aufgabe.Complete(7));
            Assert.False(aufgabe.Complete(8));
            Assert.Equal(7, aufgabe.FkBeendetDurchInternetMandantLohnMitarbeiterLfdNr);
            Assert.Null(aufgabe.StartOrAddConversation("Nachtrag", 12));
            Assert.Throws<InvalidOperationException>(() => aufgabe.AddConversation(new DataConversation()));
        }

        [Fact]
        public void ReminderAndFullThreadTakeNoFurtherEntries()
        {
            var wiedervorlage = Aufgabe(eArtFreieAufgabe.AufgabeWiedervorlageAnTeam);
            var voll = Aufgabe(eArtFreieAufgabe.AufgabeVonMitarbeiterAnTeam);
            // With a limit of one entry, the opening question fills the thread, so no answer is
            // allowed.
            voll.MaxConversationsCount = 1;

            Assert.Equal(eArtConversation.Reminder, wiedervorlage.StartOrAddConversation("Wiedervorlage", 7).ArtOfConversation);
            voll.StartOrAddConversation("Frage", 12);

            Assert.False(wiedervorlage.CanAddConversation());
            Assert.False(voll.CanResponse(7));
        }

        [Fact]
        public void PresetIdMustBeUniqueInTheThread()
        {
            var aufgabe = Aufgabe(eArtFreieAufgabe.AufgabeVonMitarbeiterAnTeam);
            aufgabe.AddConversation(new DataConversation { Id = 5 });

            Assert.Throws<InvalidOperationException>(() => aufgabe.AddConversation(new DataConversation { Id = 5 }));
            // An entry without a preset id still gets one. After the entry with id 5 it is
            // expected to be 1, not 6.
            Assert.True(aufgabe.AddConversation(new DataConversation()));
            Assert.Equal(1, aufgabe.Conversations[1].Id);
        }
    }
}
