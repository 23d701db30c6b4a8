using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Whether the event is visible or hidden to the player by default.
    /// </summary>
    public enum EventVisibility
    {

        /// <summary>
        /// The event is hidden to the player by default, in other words, the player must
        /// opt-in to get to see the event. The event will only appear in the UI after the
        /// player finds it.
        /// The integer value matches Event.EVENT_VISIBILITY_HIDDEN.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event is revealed to the player by default.
        /// The integer value matches Event.EVENT_VISIBILITY_REVEALED.
        /// </summary>
        Revealed = 2,

    }

    /// <summary>
    /// Client for interacting with the events system.
    /// </summary>
    public interface IEventsClient
    {

        /// <summary>
        /// Fetch all of the events that are defined and their current state.
        /// </summary>
        /// <param name="source">Data source to use when fetching the event.</param>
        /// <param name="callback">Callback for when the events have been fetched.</param>
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetch an event by id and its current state.
        /// </summary>
        /// <param name="source">Data source to use when fetching the event.</param>
        /// <param name="eventId">The event ID to fetch.</param>
        /// <param name="callback">Callback for when the event has been fetched.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event.  The version is automatically incremented by the SDK.
        /// It is up to the game to increment the event correctly.  Increments are not cumulative,
        /// in other words, if multiple increments occur in the interval before an upload is
        /// triggered, only one increment will be sent to the server and it will account
        /// for only one version step.  Therefore the game must increment the event by the total
        /// amount it expects the version to increment during that time frame.  This can be
        /// retrieved by calling IEvent.CurrentCount on the event object returned by
        /// IEventsClient.FetchEvent() (possibly from an earlier session).  If the old
        /// IEvent.CurrentCount is greater or equal to 0, then the increment
        /// is valid.  If the cached event has already exceeded the version shown on the server,
        /// then there is no need to increment it.
        /// </summary>
        /// <param name="eventId">The event ID to increment.</param>
        /// <param name="stepsToIncrement">Number of steps to increment the event by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
