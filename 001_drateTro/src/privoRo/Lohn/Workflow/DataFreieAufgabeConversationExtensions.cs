using System;
using System.Linq;

namespace privoRo.Lohn.Workflow
{
    /// <summary>
    /// Helpers for the conversation thread of a free task. A task only takes part in conversations
    /// when its Version is above zero; for older tasks most methods return false or null instead of
    /// throwing.
    /// </summary>
    public static class DataFreieAufgabeConversationExtensions
    {
        /// <summary>
        /// Erweiterungsmethode zum Anhängen einer Konversation an eine freie Aufgabe.
        /// </summary>
        /// <param name="conversation">Die anzuhängende Konversation.</param>
        /// <returns>Gibt <see langword="true"/> zurück, wenn die Konversation erfolgreich hinzugefügt wurde, ansonsten <see langword="false"/>.</returns>
        /// <exception cref="InvalidOperationException">Wird ausgelöst, wenn die Konversation nicht zur Liste der Konversationen der Aufgabe hinzugefügt werden kann oder eine Konversation mit der gleichen ID bereits existiert.</exception>
        public static bool AddConversation(this DataBridalorFreieAufgabe freieAufgabe, DataBridalorFreieAufgabe.DataConversation conversation)
        {
            if (conversation == null)
            {
                return false;
            }

            // A conversation instance that is already in the list is reported as not added rather
            // than as an error, so adding the same object twice is harmless.
            if (freieAufgabe.Conversations.Contains(conversation))
            {
                return false;
            }

            // This check comes after the null and duplicate checks, so those two cases return
            // false even on a completed or full task, and only a genuinely new conversation raises
            // the exception.
            if (!freieAufgabe.CanAddConversation())
            {
                throw new InvalidOperationException("Cannot insert conversation");
            }

            // Wenn die Konversations-ID noch nicht gesetzt ist, wird sie auf den naechsten Wert aus dem Counter gesetzt.
            if (conversation.Id == 0)
            {
                // The counter is raised before assignment, so ids start at 1 and 0 stays reserved
                // for "not yet assigned". A counter of 4 gives this conversation id 5 and leaves
                // the counter at 5.
                conversation.Id = ++freieAufgabe.ConversationIdCounter;
            }
            // Ansonsten pruefen wir, ob die Konversation bereits vorhanden ist
            else if (freieAufgabe.Conversations.Any(i => i.Id == conversation.Id))
            {
                // A preset non-zero id is kept as is, but it must be unique within the task. The
                // counter is not raised for it, so a later id drawn from the counter can still
                // match a preset id.
                throw new InvalidOperationException("Conversation with same id already exists");
            }

            // Fuegen Sie die Konversation der Aufgabe hinzu.
            freieAufgabe.Conversations.Add(conversation);

            return true;
        }

        /// <summary>
        /// Ueberprueft ob die freie Aufgabe abgeschlossen ist.
        /// </summary>
        /// <returns><see langword="true"/> wenn die freie Aufgabe abgeschlossen ist, ansonsten <see langword="false"/>.</returns>
        public static bool IsCompleted(this DataBridalorFreieAufgabe freieAufgabe)
        {
            // Cancelled counts as completed here, so no conversation can be added to a cancelled
            // task either. A null task yields false.
            return freieAufgabe?.Status is DataBridalorFreieAufgabe.eStatus.Completed or DataBridalorFreieAufgabe.eStatus.Cancelled;
        }

        /// <summary>
        /// Ueberprueft ob die freie Aufgabe abgeschlossen ist.
        /// </summary>
        /// <returns><see langword="true"/> wenn die freie Aufgabe abgeschlossen ist, ansonsten <see langword="false"/>.</returns>
        public static bool IsCompletedSuccessfully(this DataBridalorFreieAufgabe freieAufgabe)
        {
            return freieAufgabe?.Status is DataBridalorFreieAufgabe.eStatus.Completed;
        }

        public static bool IsCancelled(this DataBridalorFreieAufgabe freieAufgabe)
        {
            return freieAufgabe?.Status is DataBridalorFreieAufgabe.eStatus.Cancelled;
        }

        /// <summary>
        /// Gibt zurueck ob die freie Aufgabe durch den Mitarbeiter gestartet wurde.
        /// </summary>
        public static bool IsFreieAufgabeDurchMitarbeiterStarted(this DataBridalorFreieAufgabe freieAufgabe)
        {
            if (freieAufgabe == null)
            {
                return false;
            }

            // Wenn der Parameter 'IsDurchMitarbeiterGestartet' bereits eindeutig gesetzt wurde, wird er als Rueckgabewert zurueckgegeben.
            // Dies ist zur Abwärtskompatibilität vorgesehen
            if (freieAufgabe.IsDurchMitarbeiterGestartet.HasValue)
            {
                return freieAufgabe.IsDurchMitarbeiterGestartet.Value;
            }

            // Wenn es bereits eine erste Konversation gibt, wird zurueckgegeben ob diese vom Mitarbeiter stammt oder nicht
            var conversation = freieAufgabe.GetFirstConversation();
            if (conversation != null)
            {
                // Once a thread exists, its first entry decides who started the task, and the task
                // kind is not consulted any more.
                return conversation.IsAuthorMitarbeiter();
            }

            // Aufgabe von Mitarbeiter an Team?
            if (freieAufgabe.ArtFreieAufgabe == DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeVonMitarbeiterAnTeam)
            {
                return true;
            }
            // Allen anderen Aufgaben sind nicht von Mitarbeiter gestartet
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gibt an, ob der Autor der Konversation ein Mitarbeiter ist.
        /// </summary>
        /// <param name="conversation">Die Konversation, von der überprüft wird, ob der Autor ein Mitarbeiter ist.</param>
        /// <returns>
        /// Gibt <see langword="true"/> zurück, wenn der Autor der Konversation ein Mitarbeiter ist, ansonsten <see langword="false"/>.
        /// </returns>
        public static bool IsAuthorMitarbeiter(this DataBridalorFreieAufgabe.DataConversation conversation)
        {
            // A conversation counts as written by the employee only if no team group is set as
            // author, the author employee number is positive, and it equals the employee of the
            // task. Without a task reference the last comparison checks the number against itself
            // and always holds.
            return conversation is
                   {
                       FkAuthorBridalorFunktionsmatrixGruppeLfdNr: 0,
                       FkAuthorInternetMandantLohnMitarbeiterLfdNr: > 0,
                   }
                   && conversation.FkAuthorInternetMandantLohnMitarbeiterLfdNr
                   == (conversation.FreieAufgabe?.FkInternetMandantLohnMitarbeiterLfdNr ?? conversation.FkAuthorInternetMandantLohnMitarbeiterLfdNr);
        }

        /// <summary>
        /// Aktualisiert die Verweise in der Konversation einer freien Aufgabe.
        /// </summary>
        public static void UpdateReferences(this DataBridalorFreieAufgabe aufgabe)
        {
            // Prüfen, ob die Aufgabe Konversationen verwendet
            if (!aufgabe.IsUsingConversations())
            {
                // Older tasks keep their conversations untouched, and no back-references or ids
                // are set on them.
                return;
            }

            // Iteriert über alle Konversationen in der Aufgabe
            foreach (var conversation in aufgabe.Conversations)
            {
                // Stellt sicher, dass der Verweis auf die aktuelle Aufgabe korrekt ist
                conversation.FreieAufgabe = aufgabe;
            }
            // Aktualisiert die Konversations-IDs, falls einige neu hinzugefügt wurden
            aufgabe.UpdateConversationIds();
        }

        /// <summary>
        /// Überprüft, ob die freie Aufgabe Konversationen verwendet.
        /// </summary>
        /// <param name="aufgabe">Die freie Aufgabe, die geprüft werden soll.</param>
        /// <returns>
        /// <see langword="true"/> wenn die Aufgabe Konversationen verwendet, ansonsten <see langword="false"/>.
        /// </returns>
        public static bool IsUsingConversations(this DataBridalorFreieAufgabe aufgabe) => aufgabe?.Version > 0;

        /// <summary>
        /// Überprüft, ob zur freien Aufgabe eine neue Konversation hinzugefügt werden kann.
        /// </summary>
        /// <param name="aufgabe">The freie Aufgabe, für die geprüft wird, ob eine Konversation hinzugefügt werden kann.</param>
        /// <returns>
        /// <see langword="true"/> wenn eine neue Konversation hinzugefügt werden kann, ansonsten <see langword="false"/>.
        /// </returns>
        public static bool CanAddConversation(this DataBridalorFreieAufgabe aufgabe)
        {
            // The limit is inclusive: with MaxConversationsCount 3, a task holding 3 conversations
            // refuses a fourth. With a limit of 0 or below, nothing can be added at all.
            if (!aufgabe.IsUsingConversations() || aufgabe.IsCompleted() || aufgabe.Conversations.Count >= aufgabe.MaxConversationsCount)
            {
                return false;
            }

            // Irregulaere Freie Aufgabe kann nur angelegt werden
            return aufgabe.ArtFreieAufgabe != DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeWiedervorlageAnTeam || aufgabe.Status == DataBridalorFreieAufgabe.eStatus.None;
        }

        /// <summary>
        /// Überprüft, ob eine Antwort zur freie Aufgabe erstellt werden kann.
        /// </summary>
        /// <param name="aufgabe">The freie Aufgabe, für die geprüft wird, ob eine Antwort erstellt werden kann.</param>
        /// <param name="fkAutorMitarbeiterLfdNr">Die Laufende Nummer des Mitarbeiters, der die Antwort erstellt, angegeben.</param>
        /// <returns><see langword="true"/> wenn die Antwort erstellt werden kann, ansonsten <see langword="false"/>.</returns>
        public static bool CanResponse(this DataBridalorFreieAufgabe aufgabe, int fkAutorMitarbeiterLfdNr)
        {
            // Employee numbers below 1 are treated as missing, so no reply is allowed for them.
            if (fkAutorMitarbeiterLfdNr < 1)
            {
                return false;
            }

            if (!aufgabe.CanAddConversation())
            {
                return false;
            }

            var lastConversation = aufgabe.GetLastConversation();
            // A reply needs something to answer to. The first entry of a thread goes through
            // StartOrAddConversation instead.
            if (lastConversation == null)
            {
                return false;
            }

            // Holen der Konversation, die anzeigt, ob diese Konversation des Mitarbeiters oder des Teams ist
            if (lastConversation.IsAuthorMitarbeiter())
            {
                // Überprüfen, ob der Autor Mitarbeiter der letzten Konversation gleich dem letzten Mitarbeiter ist
                if (lastConversation.FkAuthorInternetMandantLohnMitarbeiterLfdNr == fkAutorMitarbeiterLfdNr)
                {
                    // Kann dieser Mitarbeiter antworten?
                    return false;
                }
            }
            else
            {
                // Überprüfen, ob der Mitarbeiter der letzten Konversation des Teils gleich dem aktuellen Mitarbeiter ist
                if (lastConversation.FkAuthorInternetMandantLohnMitarbeiterLfdNr == fkAutorMitarbeiterLfdNr)
                {
                    // Kann dieser Mitarbeiter antworten?
                    return false;
                }
            }

            // Ueberprueft ob eine Antwort auf die letzte Konversation gegegenuber ist
            return lastConversation.ArtOfConversation.GetArtOfConversationForResponse().HasValue;
        }

        /// <summary>
        /// Gibt die erste Konversation der 'Freie Aufgabe' zurück.
        /// </summary>
        /// <returns>Die erste Konversation oder <see langword="null"/> wenn keine Konversationen vorhanden sind.</returns>
        public static DataBridalorFreieAufgabe.DataConversation GetFirstConversation(this DataBridalorFreieAufgabe aufgabe)
        {
            return aufgabe?.Conversations?.FirstOrDefault();
        }

        /// <summary>
        /// Gibt die letzte Konversation der 'Freie Aufgabe' zurück.
        /// </summary>
        /// <returns>Die letzte Konversation oder <see langword="null"/> wenn keine Konversationen vorhanden sind.</returns>
        public static DataBridalorFreieAufgabe.DataConversation GetLastConversation(this DataBridalorFreieAufgabe aufgabe)
        {
            return aufgabe?.Conversations?.LastOrDefault();
        }

        /// <summary>
        /// Gibt die Art der Konversation für eine Antwort zurück.
        /// </summary>
        /// <returns>Die Art der Konversation für eine Antwort.</returns>
        private static DataBridalorFreieAufgabe.eArtConversation? GetArtOfConversationForResponse(this DataBridalorFreieAufgabe.eArtConversation artConversation)
        {
            // Request, ForAcknowledge and Reminder are answered with a Response, and a Response is
            // followed by a new Request, so the thread alternates. Unknown and unlisted values
            // yield null, which blocks any answer.
            switch (artConversation)
            {
                case DataBridalorFreieAufgabe.eArtConversation.Response:
                    return DataBridalorFreieAufgabe.eArtConversation.Request;
                case DataBridalorFreieAufgabe.eArtConversation.Request:
                    return DataBridalorFreieAufgabe.eArtConversation.Response;
                case DataBridalorFreieAufgabe.eArtConversation.ForAcknowledge:
                    return DataBridalorFreieAufgabe.eArtConversation.Response;
                case DataBridalorFreieAufgabe.eArtConversation.Reminder:
                    return DataBridalorFreieAufgabe.eArtConversation.Response;
                case DataBridalorFreieAufgabe.eArtConversation.Unknown:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Konvertiert die Aufgabenart in die Art Konversation.
        /// </summary>
        /// <param name="artFreieAufgabe">Die Aufgabenart.</param>
        /// <returns>Die Art der Konversation.</returns>
        private static DataBridalorFreieAufgabe.eArtConversation FreieAufgabeArtToArtOfConversation(this DataBridalorFreieAufgabe.eArtFreieAufgabe artFreieAufgabe)
        {
            // This only decides the kind of the first entry. All later entries are derived from
            // the previous entry.
            switch (artFreieAufgabe)
            {
                // Vom Team an Mitarbeiter
                case DataBridalorFreieAufgabe.eArtFreieAufgabe.TextVonTeamAnMitarbeiterZurKenntnis:
                    return DataBridalorFreieAufgabe.eArtConversation.ForAcknowledge;
                case DataBridalorFreieAufgabe.eArtFreieAufgabe.DokumentVonTeamAnMitarbeiterZurKenntnis:
                    return DataBridalorFreieAufgabe.eArtConversation.ForAcknowledge;
                // Irregulaere Konversation
                case DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeWiedervorlageAnTeam:
                    return DataBridalorFreieAufgabe.eArtConversation.Reminder;
                // Alle anderen Aufgaben sind Antwortpflichtig
                default:
                    return DataBridalorFreieAufgabe.eArtConversation.Request;
            }
        }

        /// <summary>
        /// Aktualisiert die Ids der Konversation.
        /// Fordert von der Aufgabe eine Id an, wenn die Id der Konversation noch nicht gesetzt wurde.
        /// </summary>
        /// <returns><see langword="true"/> wenn die Id aktualisiert wurde, ansonsten <see langword="false"/>.</returns>
        public static bool UpdateConversationIds(this DataBridalorFreieAufgabe aufgabe)
        {
            if (!aufgabe.IsUsingConversations())
            {
                return false;
            }

            var counter = aufgabe.ConversationIdCounter;
            // Ids are given out in list order. With the counter at 2 and two entries with id 0,
            // those entries get 3 and 4 and the counter ends at 4.
            foreach (var conversation in aufgabe.Conversations.Where(conversation => conversation.Id == 0))
            {
                conversation.Id = ++aufgabe.ConversationIdCounter;
            }

            // The result reports only whether any id was given out, by comparing the counter
            // before and after.
            return counter != aufgabe.ConversationIdCounter;
        }

        /// <summary>
        /// Startet oder fuegt eine Konversation zur freie Aufgabe hinzu.
        /// </summary>
        /// <param name="text">Der Text der Konversation.</param>
        /// <param name="fkAuthorMitarbeiterLfdNr">Die Laufende Nummer des Mitarbeiters, der die Konversation geschrieben hat.</param>
        /// <returns>Die neu erstellte Konversation oder <see langword="null"/> wenn die Konversation nicht erstellt werden kann.</returns>
        public static DataBridalorFreieAufgabe.DataConversation StartOrAddConversation(this DataBridalorFreieAufgabe aufgabe, string text, int fkAuthorMitarbeiterLfdNr, Func<int, int, string> nameSelector = null)
        {
            if (aufgabe == null)
            {
                return null;
            }

            if (!aufgabe.CanAddConversation())
            {
                return null;
            }

            // Wenn Konversationen in der Aufgabe hinzugefügt werden können, dann initialisieren wir alle Referenzen.
            // Dies ist zum Abwärtskompatibilität vorgesehen.
            aufgabe.UpdateReferences();

            // Holt das Flag der Aufgabe, das anzeigt, ob die Aufgabe durch den Mitarbeiter gestartet wurde
            var isDurchMitarbeiterGestartet = aufgabe.IsFreieAufgabeDurchMitarbeiterStarted();

            var lastConversation = aufgabe.GetLastConversation();

            // Exactly one side is the author and the other side the receiver. If the last entry
            // came from the employee, the team group writes and the employee receives; otherwise
            // the employee writes to the team group. Without a previous entry, the starter of the
            // task decides.
            int fkAuthorBridalorFunktionsmatrixGruppeLfdNr, fkReceiverBridalorFunktionsmatrixGruppeLfdNr, fkReceiverInternetMandantLohnMitarbeiterLfdNr;
            if (lastConversation != null)
            {
                if (lastConversation.IsAuthorMitarbeiter())
                {
                    fkAuthorBridalorFunktionsmatrixGruppeLfdNr = aufgabe.FkBridalorFunktionsmatrixGruppeLfdNr;
                    fkReceiverBridalorFunktionsmatrixGruppeLfdNr = 0;
                    fkReceiverInternetMandantLohnMitarbeiterLfdNr = aufgabe.FkInternetMandantLohnMitarbeiterLfdNr;
                }
                else
                {
                    fkAuthorBridalorFunktionsmatrixGruppeLfdNr = 0;
                    fkReceiverBridalorFunktionsmatrixGruppeLfdNr = aufgabe.FkBridalorFunktionsmatrixGruppeLfdNr;
                    fkReceiverInternetMandantLohnMitarbeiterLfdNr = 0;
                }
            }
            else if (isDurchMitarbeiterGestartet)
            {
                fkAuthorBridalorFunktionsmatrixGruppeLfdNr = 0;
                fkReceiverBridalorFunktionsmatrixGruppeLfdNr = aufgabe.FkBridalorFunktionsmatrixGruppeLfdNr;
                fkReceiverInternetMandantLohnMitarbeiterLfdNr = 0;
            }
            else
            {
                fkAuthorBridalorFunktionsmatrixGruppeLfdNr = aufgabe.FkBridalorFunktionsmatrixGruppeLfdNr;
                fkReceiverBridalorFunktionsmatrixGruppeLfdNr = 0;
                fkReceiverInternetMandantLohnMitarbeiterLfdNr = aufgabe.FkInternetMandantLohnMitarbeiterLfdNr;
            }

            // Prüft, ob der Zuweisungsempfänger angegeben wurde
            if (fkReceiverInternetMandantLohnMitarbeiterLfdNr < 1 && fkReceiverBridalorFunktionsmatrixGruppeLfdNr < 1)
            {
                return null;
            }

            var artOfConversation = lastConversation == null
                ? aufgabe.ArtFreieAufgabe.FreieAufgabeArtToArtOfConversation()
                : lastConversation.ArtOfConversation.GetArtOfConversationForResponse();

            // Unknown is rejected here as well, since the first-entry mapping could in principle
            // produce it.
            if (!artOfConversation.HasValue || artOfConversation is DataBridalorFreieAufgabe.eArtConversation.Unknown)
            {
                return null;
            }

            var neueKonversation = new DataBridalorFreieAufgabe.DataConversation
            {
                FreieAufgabe = aufgabe,
                Date = DateTime.Now,
                FkAuthorInternetMandantLohnMitarbeiterLfdNr = fkAuthorMitarbeiterLfdNr,
                FkAuthorBridalorFunktionsmatrixGruppeLfdNr = fkAuthorBridalorFunktionsmatrixGruppeLfdNr,
                FkReceiverInternetMandantLohnMitarbeiterLfdNr = fkReceiverInternetMandantLohnMitarbeiterLfdNr,
                FkReceiverBridalorFunktionsmatrixGruppeLfdNr = fkReceiverBridalorFunktionsmatrixGruppeLfdNr,
                IsStartedByEmploye = lastConversation == null ? isDurchMitarbeiterGestartet : null,
                Author = nameSelector?.Invoke(fkAuthorBridalorFunktionsmatrixGruppeLfdNr, fkAuthorMitarbeiterLfdNr),
                ArtOfConversation = artOfConversation.Value,
                Text = text,
                DueDate = lastConversation == null ? aufgabe.FaelligAm : DateTime.MinValue,
            };

            // Fuegt eine Konversation hinzu
            if (!aufgabe.AddConversation(neueKonversation))
            {
                return null;
            }

            // The status follows the new entry: a Response marks the task as answered, and every
            // other kind waits for an answer.
            aufgabe.Status = neueKonversation.ArtOfConversation switch
            {
                DataBridalorFreieAufgabe.eArtConversation.Response => DataBridalorFreieAufgabe.eStatus.Responsed,
                DataBridalorFreieAufgabe.eArtConversation.Request => DataBridalorFreieAufgabe.eStatus.WaitForResponse,
                DataBridalorFreieAufgabe.eArtConversation.ForAcknowledge => DataBridalorFreieAufgabe.eStatus.WaitForResponse,
                DataBridalorFreieAufgabe.eArtConversation.Reminder => DataBridalorFreieAufgabe.eStatus.WaitForResponse,
                _ => DataBridalorFreieAufgabe.eStatus.WaitForResponse,
            };

            // Prüft, ob der Parameter 'IsDurchMitarbeiterGestartet' gesetzt wurde, wenn es noch nicht gesetzt wurde,
            // speichert es in der Aufgabe
            if (aufgabe.IsDurchMitarbeiterGestartet == null)
            {
                aufgabe.IsDurchMitarbeiterGestartet = isDurchMitarbeiterGestartet;
            }

            aufgabe.LastUpdate = DateTime.Now;

            return neueKonversation;
        }

        /// <summary>
        /// Schliesst die freie Aufgabe ab.
        /// </summary>
        /// <param name="fkAuthorMitarbeiterLfdNr">Die Laufende Nummer des Mitarbeiters, der die Aufgabe abschliesst.</param>
        /// <returns><see langword="true"/> wenn die freie Aufgabe abgeschlossen werden konnte, ansonsten <see langword="false"/>.</returns>
        public static bool Complete(this DataBridalorFreieAufgabe aufgabe, int fkAuthorMitarbeiterLfdNr)
        {
            if (!aufgabe.IsUsingConversations())
            {
                return false;
            }

            // Completing twice, or completing a cancelled task, changes nothing and returns false,
            // so the first completion date and author are kept.
            if (aufgabe.IsCompleted())
            {
                return false;
            }

            aufgabe.Status = DataBridalorFreieAufgabe.eStatus.Completed;
            aufgabe.BeendetAm = DateTime.Now;
            aufgabe.FkBeendetDurchInternetMandantLohnMitarbeiterLfdNr = fkAuthorMitarbeiterLfdNr;

            // The same timestamp is used for both fields, so the end date and the last change
            // match exactly.
            aufgabe.LastUpdate = aufgabe.BeendetAm;

            return true;
        }
    }
}
