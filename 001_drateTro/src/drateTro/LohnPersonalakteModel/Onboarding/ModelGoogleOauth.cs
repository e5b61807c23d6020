// Stand-in for the Google sign-in (OAuth) of the onboarding batch: sign-in services are not rebuilt, so no access token is issued.
namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public static class ModelGoogleOauth
    {
        public class DataAccessToken
        {
            public string AccessToken { get; set; }
        }

        /// <summary>
        /// Always null: without a sign-in no token exists, and the callers then send nothing.
        /// </summary>
        public static DataAccessToken GetAccessToken(string clientId, string clientSecret, string redirectUri)
        {
            return null;
        }
    }
}
