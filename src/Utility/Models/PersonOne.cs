/*
 * A plain person record with an integer Id, a name, and creation and update timestamps.
 */
using System;

namespace Utility.Models
{
    public class PersonOne
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual DateTime CreationDate { get; set; }
        public virtual DateTime UpdatedDate { get; set; }
    }
}
