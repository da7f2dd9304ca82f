namespace ICCLibExtra
{
    /// <summary>
    /// Shows the offer ticket of a customer; FormMain implements it and the database monitor calls
    /// it for each finished sale with a CPF.
    /// </summary>
    public interface TicketDeOfertaDevice
    {
        void setTicketDeOfertaCPFSafe(string cpf, bool showticket = false);
    }
}
