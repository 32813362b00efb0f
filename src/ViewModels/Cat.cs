/*
 * Defines a category record and a group holding categories in an observable collection that
 * reports additions and removals.
 */
using System.Collections.ObjectModel;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;



namespace KeepInCalendar.ViewModels
{
    public class Cat
    {
        public int id { get; set; }
        public string catName { get; set; }
        public int ordNumber { get; set; }
        public string catUrl { get; set; }
    }

    public class CatGroup 
    {
        public ObservableCollection<Cat> Cats { get; set; }

        public CatGroup()
        {
            // Starts empty rather than null, so items can be added at once.
            Cats = new ObservableCollection<Cat>();
        }
    }
}
