namespace AlvaZo
{
    /// <summary>
    /// Header resource of a message that this program sends as a client (Agent) of the Manager: vitals (1).
    /// </summary>
    static class AppRole
    {
        internal const int Client = 1;
    }
}
