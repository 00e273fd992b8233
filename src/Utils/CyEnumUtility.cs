using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace pelnetec.Utils
{
    public class CyEnumUtility
    {

        /// <summary>
        /// Builds a binding list of anonymous {Key, Value} items. Key holds the member's
        /// Description text and Value the enum value itself.
        /// </summary>
        public static object GetDataSourceFromEnumValues(Array values)
        {
            var typeDescriptionList = new List<object>();
            foreach (object val in values)
            {
                var option = new { Key = GetEnumDescription(val), Value = val };

                typeDescriptionList.Add(option);
            }
            return typeDescriptionList;
        }

        /// <summary>
        /// Every member needs a DescriptionAttribute. Without one the cast yields null and reading
        /// Description throws.
        /// </summary>
        private static string GetEnumDescription(object value)
        {
            Type type = value.GetType();
            System.Reflection.FieldInfo fieldInfo = type.GetField(value.ToString());
            Attribute attribute = Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute));
            return ((DescriptionAttribute)attribute).Description;
        }

    }
}
