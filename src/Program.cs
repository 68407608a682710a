/*
 * Starts a minimal-API web host that exposes each service method as a GET endpoint, with handler
 * arguments bound from same-named query-string parameters.
 */
using Microsoft.AspNetCore.Builder;

namespace MTG_Services
{
    public class Program
    {
        public static void Main(string[] args)
        {
            WebApplication app = WebApplication.Create(args);
            // One instance of each service serves every request.
            PlaceServiceImpl place = new PlaceServiceImpl();
            UserServiceImpl user = new UserServiceImpl();
            app.MapGet("/hello", place.hello);
            app.MapGet("/getAllPlaces", place.getAllPlaces);
            app.MapGet("/getPlaceDetails", place.getPlaceDetails);
            app.MapGet("/rank", place.rank);
            app.MapGet("/getPlaceComment", place.getPlaceComment);
            // Writes such as comments and registration also use GET.
            app.MapGet("/setPlaceComment", place.setPlaceComment);
            app.MapGet("/distanceCal", place.distanceCal);
            app.MapGet("/registerResult", user.registerResult);
            app.MapGet("/loginResult", user.loginResult);
            app.MapGet("/createGroupResult", user.createGroupResult);
            app.MapGet("/joinGroupResult", user.joinGroupResult);
            // Blocks, serving requests until the host shuts down.
            app.Run();
        }
    }
}
