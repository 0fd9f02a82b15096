/*
 * Entity stored in the AandroidConversions set, holding only an integer id.
 */
namespace SoapUIWebAPI.Models
{
    public class AandroidConversion
    {
        public int id { get; set; }
    }
}
