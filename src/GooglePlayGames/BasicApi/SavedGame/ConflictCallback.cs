namespace GooglePlayGames.BasicApi.SavedGame {
    /// <summary>
    /// A conflict callback, semantically the method will be invoked if a conflict is ready
    /// to be resolved. Depending on how it is configured, the method will receive parameters
    /// filled or left null. Ideally this method will not be getting invoked on a render thread.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);
}
