using OtpNet;
using Xunit;

namespace drateTro.Tests.OtpNet
{
    public class VerificationWindowTests
    {
        [Fact]
        public void CandidatesAreTheFrameThenEarlierThenLaterFrames()
        {
            Assert.Equal(new long[] { 10, 9, 11 }, VerificationWindow.RfcSpecifiedNetworkDelay.ValidationCandidates(10));
            Assert.Equal(new long[] { 1, 0, 2, 3 }, new VerificationWindow(previous: 3, future: 2).ValidationCandidates(1));
        }
    }
}
