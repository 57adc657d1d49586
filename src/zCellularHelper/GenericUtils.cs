namespace Microsoft.zCellularHelper
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;

    public static class GenericUtils
    {
        /// <summary>
        /// The values of the enum T in value order, so that entry i is (int)value:
        /// their [Description] texts when useDescription is true, else their names.
        /// </summary>
        public static string[] GetEnumAsStringArray<T>(bool useDescription)
        {
            // Enum.GetValues is not on Windows Phone: reflect over the enum's fields
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .OrderBy(field => Convert.ToInt64(field.GetValue(null)))
                .Select(field =>
                {
                    // Entry i equals (int)value only while the values run 0, 1, 2 without gaps;
                    // sorting does not close gaps.
                    var description = field.GetCustomAttributes(typeof(DescriptionAttribute), false)
                        .OfType<DescriptionAttribute>().FirstOrDefault();
                    // A field without [Description] gives its name even when descriptions are
                    // asked for.
                    return (useDescription && description != null) ? description.Description : field.Name;
                })
                .ToArray();
        }
    }
}
