/*
 * Defines a fixed set of four colour depths as shared read-only instances. The private constructor
 * means no other instances can exist, so depths can be compared by reference.
 */
using System;

namespace com.obrotro.wing.types
{
    public class ColorDepth
    {
        public static readonly ColorDepth COLOR_16 = new ColorDepth("COLOR_16");
        public static readonly ColorDepth COLOR_256 = new ColorDepth("COLOR_256");
        public static readonly ColorDepth COLOR_HIGH = new ColorDepth("COLOR_HIGH");
        public static readonly ColorDepth COLOR_TRUE = new ColorDepth("COLOR_TRUE");

        private String name;

        private ColorDepth(String name)
        {
            this.name = name;
        }

        /// <summary>
        /// Gives the constant's own name, such as COLOR_TRUE, which is what the tests compare
        /// against.
        /// </summary>
        public override String ToString()
        {
            return name;
        }
    }
}
