/// <summary>
/// Basic API.
/// </summary>
namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// User visibility of event.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Will not show event to user.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Will show event to user as needed.
        /// </summary>
        Revealed = 2
    }

    /// <summary>
    /// The interface encapsulating the Events API.  Callbacks are invoked
    /// on an the UI thread. Invocations are idempotent and may be
    /// invoked when the data is already loaded.  Social integration
    /// to be provided at another layer.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Gets the events from the event list.
        /// </summary>
        /// <param name="source">The source of where to
        /// retrieve the data.</param>
        /// <param name="callback">The callback to call when the call is complete.
        /// This method will return as much data as possible.</param>
        void FetchAllEvents(
            DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the specified event by id.  See other overload for details.
        /// </summary>
        /// <param name="source">The source of where the data is fetched from.</param>
        /// <param name="eventId">The id of event to retrieve.</param>
        /// <param name="callback">The callback following a query.</param>
        void FetchEvent(
            DataSource source,
            string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        ///  Increments the event with thegiven id by specified amount.
        /// </summary>
        /// <param name="eventId">The event id to increment.</param>
        /// <param name="stepsToIncrement">The steps to increment by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
