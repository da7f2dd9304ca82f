/*
 * Contract for a device object that holds an ICCQueue and five untyped slots, with callFlow taking
 * a queue item and joinFlow returning an int; queue items store one as their device.
 */
namespace ICCLib
{
    public interface ICCFlowUIDevice
    {
        ICCQueue queue
        {
            get;set;
        }
        object attached_1
        {
            get;set;
        }
        object attached_2
        {
            get;set;
        }
        object attached_3
        {
            get;set;
        }
        object attached_4
        {
            get;set;
        }
        object attached_5
        {
            get;set;
        }
        void callFlow(ICCQueueItem queueitem);
        int joinFlow();
    }
}
