/*
 * Lazily builds one LogService on the NLog logger named "Dorvenix" and returns that same cached
 * object from later Instance calls.
 */
namespace Dorvenix.Log
{
    public class LogServiceFactory
    {
        private static LogService _instance;
        public static LogService Instance()
        {
            // The instance is built without a config file, so the existing NLog configuration
            // applies.
            return _instance ?? (_instance = new LogService(NLog.LogManager.GetLogger("Dorvenix")));
        }
    }
}
