/*
 * Fetches event data over HTTP from a set of PHP endpoints, keeps each result in a public
 * property, and manages a favourites list stored as JSON in a file. Each public Load method awaits
 * a private getter, which builds the URL, downloads the body with HttpClient and deserializes it
 * with Json.NET into an EventGroup or CatGroup. A download failure yields an empty group instead
 * of an exception. Favourites are read from and rewritten to favorites.txt in the personal folder,
 * and AddToFavorites reloads them first so FavEvents matches the file before it is changed.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using Newtonsoft.Json;

namespace KeepInCalendar.ViewModels
{
    public class EventModel
    {
        public EventGroup TodayEvents { get; set; }

        /// <summary>
        /// Callers should await this before reading TodayEvents, because the property keeps its
        /// previous value until the download and deserialization complete.
        /// </summary>
        public async Task LoadData(DateTime date)
        {
            TodayEvents = await GetEventsByDate(date);
        }

        async Task<EventGroup> GetEventsByDate(DateTime eventDate)
        {
            var UrlEvents = "http://www.holiday-events.example/php/windowsphone/getbydate.php?month={0}&day={1}";
            // Only the month and day go into the query, so events are matched regardless of year;
            // 4 July 2024 gives month=7&day=4.
            UrlEvents = string.Format(UrlEvents, eventDate.Month, eventDate.Day);

            var httpClient = new HttpClient();
            var events = new EventGroup();

            string Content = "";

            try
            {
                Content = await httpClient.GetStringAsync(UrlEvents);
            }
            catch (Exception e)
            {
                // Network or HTTP errors end here with the empty group created above, so callers
                // receive an empty result rather than an exception.
                return events;
            }

            // Json.NET returns null for a body of null, so the returned group can be null here.
            events = JsonConvert.DeserializeObject<EventGroup>(Content);

            return events;
        }

        public CatGroup Categories { get; set; }

        public async Task LoadCategories()
        {
            Categories = await GetCategories();
        }

        async Task<CatGroup> GetCategories()
        {
            // Categories come from a single request with no parameters, and a failed download
            // leaves the empty CatGroup.
            var UrlCats = "http://www.holiday-events.example/php/windowsphone/getcats.php";
            var httpClient = new HttpClient();

            var cats = new CatGroup();
            string Content = "";
            try
            {
                Content = await httpClient.GetStringAsync(UrlCats);
            }
            catch (Exception e)
            {
                return cats;
            }

            cats = JsonConvert.DeserializeObject<CatGroup>(Content);

            return cats;
        }

        public EventGroup CategoryList { get; set; }
        public async Task LoadCategoryList(int index)
        {
            CategoryList = await GetCategoryList(index);
        }

        async Task<EventGroup> GetCategoryList(int index)
        {
            // The category index is appended as a number, so index 3 gives ?cat=3.
            var UrlCategoryList = "http://holiday-events.example/php/windowsphone/getbycat.php?cat="+index;
            var httpClient = new HttpClient();

            var events = new EventGroup();

            var Content = "";
            
            try
            {
                Content = await httpClient.GetStringAsync(UrlCategoryList);
            }
            catch (Exception e)
            {
                return events;
            }

            events = JsonConvert.DeserializeObject<EventGroup>(Content);

            return events;
        }

        public EventGroup EventById { get; set; }

        public async Task LoadEventDataById(string id) 
        {
            EventById = await GetEventDataById(id);
        }

        public EventGroup FavEvents { get; set; }

        public void LoadFavorites()
        {
                FavEvents = GetFavorites();
        }

        /// <summary>
        /// Reads the whole favourites file and deserializes it, and a missing or unreadable file
        /// yields an empty EventGroup, so a first run starts with no favourites.
        /// </summary>
        EventGroup GetFavorites()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var filename = Path.Combine(folder, "favorites.txt");

            string dataJSON = null;
            try
            {
                using (var streamReader = new StreamReader(filename))
                {
                    dataJSON = streamReader.ReadToEnd();
                }
            }
            catch (Exception)
            {

                return new EventGroup();
            }

            var read = JsonConvert.DeserializeObject<EventGroup>(dataJSON);

            return read;
        }

        public void AddToFavorites(Event eventData, Context context)
        {
            // Reloading from disk first means the duplicate check and the rewrite below work on
            // the stored list rather than on whatever FavEvents held before.
            LoadFavorites();
            EventGroup eventGroup = FavEvents;
            if (eventGroup != null)
            {
                // Duplicates are detected by title only, so two different events with the same
                // title count as the same favourite.
                var IsInFavorite = FavEvents.Events.Any(p => p.title == eventData.title);
                if (!IsInFavorite)
                {
                    eventGroup.Events.Add(eventData);
                }
                else
                {
                    Toast.MakeText(context, "This event is already in your favorites.", ToastLength.Short).Show();
                    return;
                }

            }
            else
            {
                // A null group arises when the file held JSON null, and a fresh group is started
                // holding just this event.
                eventGroup = new EventGroup();
                eventGroup.Events.Add(eventData);

            }

            // The list is rebuilt in date order, so the saved file and FavEvents stay sorted after
            // each addition.
            eventGroup.Events = new ObservableCollection<Event>(eventGroup.Events.OrderBy(x => x.date));

            FavEvents = eventGroup;
            var dataJSON = JsonConvert.SerializeObject(FavEvents);


            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var filename = Path.Combine(folder, "favorites.txt");

            // Deleting first makes the append-mode writer below produce a file holding only the
            // new JSON, and File.Delete does nothing when the file is absent.
            File.Delete(filename);

            using (var streamWriter = new StreamWriter(filename, true))
            {
                streamWriter.WriteLine(dataJSON);
            }
            // The flag is set only after the file has been rewritten, and never on the duplicate
            // path, which returns early.
            Common.IsFavoriteListChanged = true;
            Toast.MakeText(context, "The event successfully added to your favorites.", ToastLength.Short).Show();
        }

        /// <summary>
        /// Requires FavEvents to be loaded by LoadFavorites or AddToFavorites before the call. It
        /// removes entries whose title matches and rewrites the file the same way AddToFavorites
        /// does, but it neither sets IsFavoriteListChanged nor shows a toast.
        /// </summary>
        public void DeleteFromFavorites(Event eventData, Context context)
        {
            for (int i = 0; i < FavEvents.Events.Count; i++)
            {
                if (FavEvents.Events[i].title == eventData.title)
                {
                    FavEvents.Events.RemoveAt(i);                   
                }
            }

            var dataJSON = JsonConvert.SerializeObject(FavEvents);

            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var filename = Path.Combine(folder, "favorites.txt");

            File.Delete(filename);

            using (var streamWriter = new StreamWriter(filename, true))
            {
                streamWriter.WriteLine(dataJSON);
            }
        }

        public EventGroup EventBySearch { get; set; }

        public async Task LoadEventsBySearch(string Query) 
        {
            EventBySearch = await GetEventsBySearch(Query);
        }

        async Task<EventGroup> GetEventsBySearch(string Query)
        {
            // The query is encoded, so characters such as '&' or spaces reach the server as text.
            var UrlEventBySearch = "http://holiday-events.example/php/windowsphone/search.php?text="+Uri.EscapeDataString(Query);
            
            var events = new EventGroup();

            var httpClient = new HttpClient();
            var Content = "";
            

            try
            {
                Content = await httpClient.GetStringAsync(UrlEventBySearch);
            }
            catch (Exception e)
            {
                return events;
            }

            // A body of exactly this text counts as no results and returns the empty group without
            // deserializing.
            if (Content == "{'Events': null}")
            {
                return events;
            }

            events = JsonConvert.DeserializeObject<EventGroup>(Content);

            return events;
        }

        async Task<EventGroup> GetEventDataById(string id)
        {
            var UrlEventByIdData = "http://www.holiday-events.example/php/windowsphone/getcatbyid.php?id=" + id;
            var httpClient = new HttpClient();

            var events = new EventGroup();


            string Content = "";
            try
            {
                Content = await httpClient.GetStringAsync(UrlEventByIdData);
            }
            catch (Exception e)
            {
                // Substituting the text null sends a failed download through the same guard as a
                // null response, so an empty group is returned.
                Content = "null";
            }

            if (Content != "null")
            {
                events = JsonConvert.DeserializeObject<EventGroup>(Content);
            }

            return events;
        }

        public EventGroup EventByOther { get; set; }

        public async Task LoadDataByOther(DateTime date, int exEvent)
        {
            EventByOther = await GetEventsByOther(date, exEvent);
        }

        async Task<EventGroup> GetEventsByOther(DateTime eventDate, int exEvent)
        {
            var UrlEvents = "http://www.holiday-events.example/php/windowsphone/getother.php?month={0}&day={1}&ex={2}";
            // The extra value goes in as ex beside the month and day; 5 March with exEvent 12
            // gives month=3&day=5&ex=12.
            UrlEvents = string.Format(UrlEvents, eventDate.Month, eventDate.Day, exEvent);

            var httpClient = new HttpClient();

            var events = new EventGroup();

            string Content = "";

            try
            {

                Content = await httpClient.GetStringAsync(UrlEvents);
            }
            catch (Exception e)
            {
                Content = "null";
            }

            if (Content != "null")
            {
                events = JsonConvert.DeserializeObject<EventGroup>(Content);
            }

            // The en-US format gives English month names whatever the device culture, matching the
            // English article titles; 5 March becomes March_5.
            var providerInfo = new System.Globalization.CultureInfo("en-US").DateTimeFormat;
            var monthName = eventDate.ToString("MMMM_d", providerInfo);


            // An extra entry is appended after any server events, also when the download failed.
            // It points to the day's article, its description holds the article address rather
            // than prose, and it carries the fixed id 9999.
            var moreWikipediaEvent = new Event();
            moreWikipediaEvent.title = "More about this day on Wikipedia";
            moreWikipediaEvent.id = "9999";
            moreWikipediaEvent.miniPhotoUrl = "http://holiday-events.example/app/holidaycalendar/wikipedia.png";
            moreWikipediaEvent.description = "https://en.wikipedia.org/wiki/" + monthName;
            events.Events.Add(moreWikipediaEvent);

            return events;
        }
    }
}
