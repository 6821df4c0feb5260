// Stand-in for the host application's platform framework: its resource strings.
namespace torneTec.PlatformObjects.RDV.Resources
{
    public static class RDVResources
    {
        public static string IDS_DEFAULT_VALUE = "(default)";
        public static string IDS_PROPERTY_NOT_AVAILABLE = "The property is not available.";
        public static string IDS_EXCEPTION_METHOD_CALL_NOT_VALID_MP_MEMBER = "The method call is not valid for a member of a multiprocessor system.";
    }
}

namespace torneTec.PlatformObjects.Common.Resources
{
    public static class CommonResources
    {
        public static string IDS_DEFAULT_VALUE = "(default)";
        public static string IDS_NO_PLATFORM_EXCEPTION = "No platform is available.";
        public static string IDS_EXCEPT_PROP_NOT_READABLE_WHILE_DISCONNECTED = "The property cannot be read while the platform is disconnected.";
        public static string IDS_EXCEPT_PROP_INVALID_INTERNAL_VALUE = "The property has an invalid internal value.";
    }
}
