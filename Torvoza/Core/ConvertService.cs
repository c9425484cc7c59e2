namespace Torvoza.Core
{
    using System;

    public static class ConvertService
    {
        /// <summary>
        /// The value's text; null and DBNull give "".
        /// </summary>
        public static string ConvertToString(object value)
        {
            return Convert.ToString(value);
        }
    }
}
