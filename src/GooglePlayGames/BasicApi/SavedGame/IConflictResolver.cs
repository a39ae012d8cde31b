namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Resolves a conflict between two saved games.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses one of the conflicting metadata.
        /// </summary>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);

        /// <summary>
        /// Resolves the conflict with the chosen metadata, an update and new data.
        /// </summary>
        void ResolveConflict(ISavedGameMetadata chosenMetadata, SavedGameMetadataUpdate metadataUpdate,
            byte[] updatedData);
    }
}
