namespace Kendo.Mvc.UI
{
    using System;

    /// <summary>
    /// Argument checks of the public builder methods.
    /// </summary>
    public static class Guard
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null.
        /// </summary>
        public static void IsNotNull(object value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null and
        /// <see cref="ArgumentException"/> when it is empty.
        /// </summary>
        public static void IsNotNullOrEmpty(string value, string parameterName)
        {
            IsNotNull(value, parameterName);

            if (value.Length == 0)
            {
                throw new ArgumentException("The value cannot be empty.", parameterName);
            }
        }
    }
}
