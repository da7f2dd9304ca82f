namespace ICCLib
{
    /// <summary>
    /// Result codes of a flow: PROPAGAR_QUEUEITEM (1) makes the queue run the item's error action.
    /// </summary>
    public enum MODULO_PROPAGACAO
    {
        PROPAGAR_QUEUEITEM = 1
    }
}
