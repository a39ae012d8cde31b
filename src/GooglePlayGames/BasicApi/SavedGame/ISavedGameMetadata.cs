/*
 * Describes one saved game as read-only values: whether it is open, its name, description, cover
 * image, play time and last change.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;

    /// <summary>
    /// Metadata of a saved game.
    /// </summary>
    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }

        string Filename { get; }

        string Description { get; }

        string CoverImageURL { get; }

        TimeSpan TotalTimePlayed { get; }

        DateTime LastModifiedTimestamp { get; }
    }
}
