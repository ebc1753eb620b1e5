using System;
using System.ComponentModel;
using System.Linq;

namespace CalveTix.GALLALIA.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The member's Description attribute, or its name when it has none.
        /// </summary>
        public static string GetDescriptionFromValue(this Enum value)
        {
            var description = value.GetType().GetField(value.ToString())?
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .OfType<DescriptionAttribute>()
                .FirstOrDefault();

            return description?.Description ?? value.ToString();
        }
    }
}
