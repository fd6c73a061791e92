namespace AlvaZo
{
    /// <summary>
    /// Rights levels that Users.LogIn is asked for.
    /// </summary>
    static class VALMETRA_Operator
    {
        internal static class PERMISSION
        {
            internal const int LEVEL_TWO_0001 = Users.ADMIN_LEVEL;
        }
    }
}
