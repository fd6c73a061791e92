namespace AlvaZo
{
    /// <summary>
    ///     Header.Status of the Manager's responses; the Agent takes 1 as success.
    /// </summary>
    internal enum StatusType
    {
        Successful = 1
    }
}
