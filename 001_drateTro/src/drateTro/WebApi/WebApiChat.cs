/*
 * Sends one chat command to the server's Chat/Execute endpoint after stamping the request with the
 * current session id, the command and, if still 0, the active Mandant's MandantLfdNr; a null or
 * invalid-session answer closes the session and is still returned to the caller.
 */
using drateTro.Session;
using privoRo.Chat;

namespace drateTro.WebApi
{
    public class WebApiChat : WebApiBase
    {
        /// <summary>
        /// Führt einen Befehl des Chat-Requests aus
        /// </summary>
        public static ChatResult Execute(ChatRequest.eCommand cmd, ChatRequest param = null)
        {
            if (param == null)
            {
                param = new ChatRequest();
            }

            param.SessionId = MySession.SessionId;

            if (param.MandantLfdNr == 0)
            {
                param.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            }
            param.Command = cmd;

            // Call
            ChatResult result = RequestPost<ChatResult>("Chat/Execute", param);

            if (result == null || result.IsInvalidSessionId)
            {
                MySession.CloseOnSessionExpired(true);
            }

            return result;
        }

    }
}
