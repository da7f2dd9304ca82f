/*
 * Plain data holder for a queued file's format, path and source.
 */
using ICCLib.MIAT;

namespace ICCLib
{
    public class ICCSimpleQueueItem 
    {
        public string format { get; set; }
        public string FilePath { get; set; }
        public string Source { get; set; }
    }
}
