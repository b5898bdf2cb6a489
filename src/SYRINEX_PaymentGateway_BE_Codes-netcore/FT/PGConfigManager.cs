/*
 * Gives the payment gateway's settings: the Razorpay UPI key, secret and logo URL, and the
 * client-id flag, which is kept as a raw string. Each property reads AppSettings again on every
 * access and gives null when its key is absent.
 */
using static System.Configuration.ConfigurationManager;

namespace FT
{
    public static class PGConfigManager
    {
        public static string PG_UPIRAZORPAY_KEY => AppSettings["PG_UPIRAZORPAY_KEY"];
        public static string PG_UPIRAZORPAY_SECRET => AppSettings["PG_UPIRAZORPAY_SECRET"];
        public static string PG_UPIRAZORPAY_LOGO_URL => AppSettings["PG_UPIRAZORPAY_LOGO_URL"];
        public static string PG_CLIENT_ID_PARAM_ALLOWED => AppSettings["PG_CLIENT_ID_PARAM_ALLOWED"];
    }
}
