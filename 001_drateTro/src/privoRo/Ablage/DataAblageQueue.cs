/*
 * Holds a queue entry number, a session Guid and a GesperrtBis time as public fields, which the
 * constructor sets to 0, Guid.Empty and DateTime.MinValue.
 */
using System;

namespace privoRo.Ablage
{
    public class DataAblageQueue
    {
        public int AblageQueueLfdNr;
        public Guid SessionId;
        public DateTime GesperrtBis;
        public DataAblageQueue()
        {
            AblageQueueLfdNr = 0;                                           
            SessionId = Guid.Empty;                                          
            GesperrtBis = DateTime.MinValue;                                
        }
    }
}
