/*
 * Lists the time-step frames a code may be checked against: the given frame, then up to previous
 * earlier frames counting down, then up to future later frames counting up.
 */
using System.Collections.Generic;

namespace OtpNet
{
    public class VerificationWindow
    {
        private readonly int previous;
        private readonly int future;

        public static readonly VerificationWindow RfcSpecifiedNetworkDelay = new VerificationWindow(1, 1);

        public VerificationWindow(int previous = 0, int future = 0)
        {
            this.previous = previous;
            this.future = future;
        }

        public IEnumerable<long> ValidationCandidates(long initialFrame)
        {
            yield return initialFrame;
            for (int i = 1; i <= previous; ++i)
            {
                var candidate = initialFrame - i;
                // Negative frames end the backward walk, so frame 1 with previous 3 yields 1 and 0
                // only.
                if (candidate < 0) break;
                yield return candidate;
            }

            for (int i = 1; i <= future; ++i)
            {
                yield return initialFrame + i;
            }
        }
    }
}
