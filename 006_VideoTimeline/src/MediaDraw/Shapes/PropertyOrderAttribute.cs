using System;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// Position of a property in the shape property editor; lower comes first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _Order;

        public PropertyOrderAttribute(int order)
        {
            _Order = order;
        }

        public int Order
        {
            get { return _Order; }
        }
    }
}
