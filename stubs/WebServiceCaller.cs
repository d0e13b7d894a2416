// Stands in for the licence web service (its URL is in SelteTixReports' Settings),
// which can't be had: every registration it is sent is refused.
namespace TestSelteTix
{
    public class WebServiceCaller
    {
        /// <summary>
        /// Sends a licence code and e-mail address for registration; true when the service accepts them.
        /// The stand-in has no service to ask, so it refuses.
        /// </summary>
        public bool SendRegistration(string email, string code)
        {
            return false;
        }
    }
}
