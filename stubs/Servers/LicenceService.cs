// Stand-in for the licence service (https://www.license-backend.example/php/license.php, called by
// LicService.Activate through CsWebRequest). It ALWAYS refuses: whatever is posted, it answers a
// status that is neither "success" nor "used", so nothing is ever activated. It makes no key.
using System.Collections.Specialized;

namespace Servers
{
    static class LicenceService
    {
        public static string Answer(NameValueCollection form)
        {
            return "{\"status\":\"invalid\"}";
        }
    }
}
