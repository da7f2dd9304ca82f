/*
 * Holds the time marker a polling loop has reached, defaulting to an early fixed date.
 */
using System;

namespace SaleDBConnector
{
    class TemporalChangeMemory
    {
        public DateTime last { get; set; }
        public TemporalChangeMemory()
        {
            this.last = new DateTime(1970, 1, 1);
        }
    }
}
