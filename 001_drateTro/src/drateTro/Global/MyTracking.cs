/*
 * Sends usage events and exception reports to the server through WebApiLohn, one LohnRequest per
 * call, filled with the feature name or with the exception's message and long text.
 */
using System;
using drateTro.WebApi;
using privoRo.Lohn;


namespace drateTro.Global
{
    public sealed class MyTracking
    {
        public static void TrackFeature(string bemerkung)
        {
            LohnRequest request = new LohnRequest();
            request.Feature = bemerkung;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.SessionTrackFeature, request);
        }

        public static void TrackException(Exception ex)
        {
            // Any failure while building or sending the report is swallowed, so reporting an
            // exception never throws a second one into the caller.
            try
            {
                LohnRequest request = new LohnRequest();
                request.ExceptionShort = ex.Message;
                request.ExceptionLong = ex.GetString();
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.SessionTrackException, request);
            }
            catch
            {
                // für den Fall, dass der Server nicht kommt, blockieren wir den Client nicht
            }
        }
    }
}
