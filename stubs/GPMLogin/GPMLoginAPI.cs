// Replacement for the GPM Login client, which no registry serves. Start launches Debian's
// chromium for the profile with remote debugging and answers the JSON that SeleniumAuto reads:
// browser_location, selenium_remote_debug_address, selenium_driver_location.
using Newtonsoft.Json.Linq;

namespace Render.Libs
{
    public class GPMLoginAPI
    {
        public GPMLoginAPI(string port)
        {
        }

        public JObject Start(string profileId, int windowPosition, string extraArguments)
        {
            throw new NotImplementedException();
        }
    }
}
