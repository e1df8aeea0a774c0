/*
 * Holds the shared connection string, resolved against the application's data directory.
 */
namespace BusMapProject
{
    public static class config
    {
        public static string ConnectionString = @"Data Source=|DataDirectory|BUS_demo.db";
    }

}
