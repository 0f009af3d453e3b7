/*
 * A plain record with one settable property for each common kind of value: text, integer, flag,
 * date-time and byte array.
 */
using System;

namespace Utility.Models
{
    public class DataEntity
    {
        public virtual string TextValue
        { get; set; }
        public virtual int IntValue
        { get; set; }
        public virtual bool BoolValue
        { get; set; }
        public virtual DateTime DatetimeValue
        { get; set; }
        public virtual byte[] ByleValue
        { get; set; }
    }
}
