namespace Models
{
    using System;

    /// <summary>
    /// Internet DateTime Api.
    /// </summary>
    public class DateTimeHolder
    {
        /// <summary>
        /// The lower-case name matches the key in the service reply.
        /// </summary>
        public DateTime dateTime { get; set; }
    }
}
