/*
 * Exposes the PG_CONN_STRING app setting, reread on every access.
 */
using static System.Configuration.ConfigurationManager;

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        public static string PG_CONN_STRING => AppSettings["PG_CONN_STRING"];
    }
}
