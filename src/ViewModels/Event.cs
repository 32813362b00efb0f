/*
 * Defines an event record with its own list of categories, a category record shaped like Cat, and
 * a group holding events in an observable collection. Both collections are created empty in their
 * constructors.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;



namespace KeepInCalendar.ViewModels
{
    public class Event
    {
        public string id { get; set; }
        public DateTime date { get; set; }
        public string title { get; set; }
        public string shortTitle { get; set; }
        public string description { get; set; }
        public string photoSource { get; set; }
        public string source { get; set; }
        public string photoUrl { get; set; }
        public string miniPhotoUrl { get; set; }
        public string bigPhotoUrl { get; set; }
        public string widePhotoUrl { get; set; }   
        public string shareUrl { get; set; }
        /// <summary>
        /// Kept as a string here, while the category records hold their order number as an int.
        /// </summary>
        public string ordNumber { get; set; }
        public string active { get; set; }
        public ObservableCollection<EventCat> Categories { get; set; }
        /// <summary>
        /// Creates Categories empty so an event without categories still has a usable collection.
        /// </summary>
        public Event()
        {
            Categories = new ObservableCollection<EventCat>();
        }
    }

    /// <summary>
    /// Same four properties as Cat, but a separate type.
    /// </summary>
    public class EventCat
    {
        public int id { get; set; }
        public string catName { get; set; }
        public int ordNumber { get; set; }
        public string catUrl { get; set; }
    }

    public class EventGroup 
    {
        public ObservableCollection<Event> Events { get; set; }

        public EventGroup()
        {
            Events = new ObservableCollection<Event>();
        }
    }
}
