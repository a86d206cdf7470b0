using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Class defying the methods for converting different objects to array.
    /// </summary>
    internal static class ArrayExtension
    {
        /// <summary>
        /// Converts an object to array.
        /// </summary>
        /// <param name="obj">Object which properties should be converted in array.</param>
        /// <returns>An array containing all <see cref="obj"/> properties.</returns>
        public static double[] ToArray(this object obj)
        {
            // Each public property becomes one entry, in reflection order, so a point yields its
            // coordinates as a flat array; property order decides the array order.
            return ConvertToList(obj)
                .ToArray();
        }

        /// <summary>
        /// Converts a path segment to array.
        /// </summary>
        /// <param name="segment">Segment object which should be converted in array.</param>
        /// <returns>Jagged array containing all the points of the <see cref="segment"/>.</returns>
        public static double[][] ToArray(this PathSegment segment)
        {
            // A line contributes one point and a cubic Bezier three; the start point comes from
            // the figure, not the segment.
            if (segment is LineSegment)
            {
                LineSegment lineSegment = (LineSegment)segment;
                return new double[][] { lineSegment.P1.ToArray() };
            }
            else if (segment is BezierSegment)
            {
                BezierSegment bezierSegmnet = (BezierSegment)segment;
                return new double[][] { bezierSegmnet.P1.ToArray(), bezierSegmnet.P2.ToArray(), bezierSegmnet.P3.ToArray() };
            }
            else
            {
                // Any other segment subclass fails here, so a new segment type must be added to
                // this switch before it is serialized.
                throw new NotSupportedException("Not supported segment type!");
            }
        }

        /// <summary>
        /// Converts the public properties of the object to list.
        /// </summary>
        /// <param name="obj">Object which properties should be converted.</param>
        /// <returns>A generic list containing the <see cref="obj"/> properties.</returns>
        private static List<double> ConvertToList(object obj)
        {
            var array = new List<double>();
            foreach (var prop in obj.GetType().GetProperties())
            {
                // Values go through ToString and double.Parse, so parsing uses the current
                // culture; a property whose text is not a number, or a null value, throws.
                array.Add(double.Parse(prop.GetValue(obj).ToString()));
            }

            return array;
        }
    }
}
