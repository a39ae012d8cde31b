namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Interface for accessing Event data.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events
        /// </summary>
        /// <param name="source">Specifies where to fetch data from.</param>
        /// <param name="callback">Method to invoke on completion.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the specified event.
        /// </summary>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event by the specified number of steps.
        /// Fire and forget, no status code to be expected on the callback.
        /// </summary>
        void IncrementEvent(string eventId, uint stepsToIncrement);
	}
}
