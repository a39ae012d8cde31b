namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// A invitation received delegate.
    /// </summary>
    public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
