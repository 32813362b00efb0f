/*
 * Holds an integer events version and a text message, both as settable properties.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;



namespace KeepInCalendar.ViewModels
{
    public class NewEvents
    {
       public int EventsVer { get; set; }
       public string NewsText { get; set; }
    }
}
