using Xunit;

namespace gupr.Tests
{
    public class FlickrInterfaceTests
    {
        [Fact]
        public void AskAuthThenRetrieveAuthToken_LogsInWithTheToken_AndAnUnknownTokenIsRefused()
        {
            TestSupport.NewHome();
            FlickrInterface flickr = new FlickrInterface();
            // AskAuth keeps the frob; opening the approval page is not checked here.
            flickr.AskAuth();
            Assert.Equal("OK", flickr.RetrieveAuthToken());
            Assert.True(flickr.Authentified);
            Assert.Equal("gupr_tester", flickr.User);

            Assert.Equal("OK", flickr.LogIn());
            Assert.Equal("gupr_tester", flickr.CurrentUser.UserName);
            Assert.Equal(0, flickr.CurrentUser.PhotosSummary.PhotoCount);

            FlickrInterface stranger = new FlickrInterface();
            stranger.AuthToken = "not-a-token";
            string refusal = stranger.LogIn();
            // MainForm.LogIn shows the authorization screen for a message that names "auth".
            Assert.Contains("auth", refusal.ToLower());
            Assert.Null(stranger.CurrentUser);

            // Without AskAuth there is no frob to trade for a token.
            Assert.NotEqual("OK", new FlickrInterface().RetrieveAuthToken());
        }
    }
}
