namespace DranoRen.ServiceFacade
{
    /// <summary>
    /// The state that UpdateUserState sends to the server for a user.
    /// </summary>
    public enum UserState
    {
        Offline = 0,
        Online = 1
    }

    /// <summary>
    /// Sign-in state kept in MyUser.States; a fresh user (0) is not signed in.
    /// </summary>
    public enum UserStates
    {
        Success = 1
    }
}
