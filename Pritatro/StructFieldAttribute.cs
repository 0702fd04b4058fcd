using System;

namespace Pritatro
{
    /// <summary>
    /// Marks a public property that Util.Read and Util.Write handle, in ascending Order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StructFieldAttribute : Attribute
    {
        public int Order { get; set; }
    }
}
