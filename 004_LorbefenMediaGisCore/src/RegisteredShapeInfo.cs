using System;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Provides data about a registered shape.
    /// </summary>
    public class RegisteredShapeInfo
    {
        /// <summary>
        /// Creates a new instance of <see cref="RegisteredShapeInfo"/>
        /// </summary>
        /// <param name="name">The shape's name.</param>
        /// <param name="type">The Type of the registered shape.</param>
        public RegisteredShapeInfo(string name, Type type)
        {
            // Neither argument is checked, so a null name or type is stored as it is.
            _Name = name;
            _Type = type;
        }

        private string _Name;

        /// <summary>
        /// Returns the Name of the registered shape.
        /// </summary>
        public string Name
        {
            // Both properties can be set after construction, so a registration's name and type are
            // not fixed.
            get { return _Name; }
            set { _Name = value; }
        }

        private Type _Type;

        /// <summary>
        /// Returns the Type of the registered shape.
        /// </summary>
        public Type Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }
}
