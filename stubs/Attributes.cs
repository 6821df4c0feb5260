// Stand-in for the host application's platform framework: the attributes that its property grid and
// documentation read, and the namespaces that the platform objects import.
using System;

namespace torneTec.Visualization
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizableDisplayNameAttribute : Attribute
    {
        public LocalizableDisplayNameAttribute(string key, string resourceBase, string assembly)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizableDescriptionAttribute : Attribute
    {
        public LocalizableDescriptionAttribute(string key, string resourceBase, string assembly)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizableCategoryAttribute : Attribute
    {
        public LocalizableCategoryAttribute(string key, string resourceBase, string assembly, int sortOrder)
        {
        }
    }
}

namespace torneTec.Visualization.PropertyGrid
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class SortOrderAttribute : Attribute
    {
        public SortOrderAttribute(int sortOrder)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class HelpIDAttribute : Attribute
    {
        public HelpIDAttribute(int helpID)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class DependencyInvokeBindingAttribute : Attribute
    {
        public DependencyInvokeBindingAttribute(string propertyName, bool value)
        {
        }
    }
}

namespace torneTec.Visualization.Documentation
{
    internal static class NamespaceDoc
    {
    }
}

namespace torneTec.PlatformObjects.Common.PlatformBase.Definitions
{
    internal static class NamespaceDoc
    {
    }
}
