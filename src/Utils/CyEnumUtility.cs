using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace pelnetec.Utils
{
    public class CyEnumUtility
    {

        /// <summary>
        /// Builds a binding list of anonymous {Description, Value} items. Description holds the
        /// member's Description text, the DisplayMember of the grids, and Value the enum value itself.
        /// </summary>
        public static object GetDataSourceFromEnumValues(Array values)
        {
            var typeDescriptionList = new List<object>();
            foreach (object val in values)
            {
                var option = new { Description = GetEnumDescription(val), Value = val };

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

        /// <summary>
        /// Writes an enum member as its Description text, the text the grids' lists show, and reads
        /// it back from that text; any other text is read as the member's name.
        /// </summary>
        public class CyDescriptionConverter : EnumConverter
        {
            public CyDescriptionConverter(Type type) : base(type)
            {
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                foreach (object val in Enum.GetValues(EnumType))
                {
                    if (Equals(GetEnumDescription(val), value))
                    {
                        return val;
                    }
                }
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && value != null && Enum.IsDefined(EnumType, value))
                {
                    return GetEnumDescription(value);
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

    }
}
