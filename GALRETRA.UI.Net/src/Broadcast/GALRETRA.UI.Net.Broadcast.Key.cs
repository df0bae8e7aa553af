/*
 * Declares an attribute with no parameters or members, so it can only act as a marker.
 */
namespace GALRETRA.UI.Net.Broadcast
{
    using System;

    public class KeyAttribute : Attribute
    {
        public KeyAttribute()
        {
        }
    }
}
