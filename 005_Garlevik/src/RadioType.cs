using System;

namespace Garlevik
{
    /// <summary>
    /// Radio Type.
    /// </summary>
    public enum RadioType
    {
        /// <summary>
        /// Stored in XML as these integers, so the values must stay as they are.
        /// </summary>
        UNKNOWN = -1,
        PORTABLE = 0,
        MOBILE = 1,
        XRC = 2,
        REPEATER = 3,
        MNIS = 4,
        ARS = 5
    };
}
