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
        ARS = 5,
        GPS = 6,

        /// <summary>
        /// Other names callers use for the same values: the three discovery sources (ARS, MNIS,
        /// XRC) under the names of the services and systems that report them.
        /// </summary>
        ArsResponse = ARS,
        CapacityPlus = ARS,
        xmlSingleControlUnit = MNIS,
        Connect = MNIS,
        Garlevik = XRC,
        ConnectPlus = XRC
    };
}
