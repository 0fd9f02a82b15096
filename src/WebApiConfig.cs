/*
 * Registers attribute routes, then the conventional api/{controller}/{id} route named DefaultApi,
 * whose id segment may be left out.
 */
using System.Web;
using System.Web.Http;

namespace SoapUIWebAPI
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
