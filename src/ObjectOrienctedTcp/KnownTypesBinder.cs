using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ObjectOrienctedTcp
{
    /// <summary>
    /// Lets an object from the other side be built only of plain values, the known types, and lists and arrays of them.
    /// </summary>
    class KnownTypesBinder : SerializationBinder
    {
        /// <summary>
        /// The plain values beside the primitives and enums, and the setting the two sides send each other
        /// </summary>
        static readonly Type[] PlainTypes = { typeof(string), typeof(decimal), typeof(DateTime), typeof(TimeSpan), typeof(Guid), typeof(CompressionSetting) };

        /// <summary>
        /// The types the user expects from the other side
        /// </summary>
        readonly ICollection<Type> _knownTypes;

        /// <summary>
        /// Initializes a new instance of the <see cref="KnownTypesBinder"/> class.
        /// </summary>
        /// <param name="knownTypes">The types the user expects from the other side.</param>
        public KnownTypesBinder(ICollection<Type> knownTypes)
        {
            // The collection is kept, not copied, so types added to it later are accepted as well.
            _knownTypes = knownTypes;
        }

        /// <summary>
        /// Gives the type to build, or refuses one that is not known.
        /// </summary>
        /// <exception cref="SerializationException">Type Not Known</exception>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null for a name it cannot resolve, so an unresolvable type is
            // refused the same way as an unknown one.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !Known(type))
            {
                throw new SerializationException("Type Not Known: " + typeName);
            }

            return type;
        }

        bool Known(Type type)
        {
            // Arrays are checked through their element type, so an array of arrays passes when its
            // innermost type does.
            if (type.IsArray)
            {
                return Known(type.GetElementType());
            }

            // Of the generic types only List<> is let through, checked by its argument;
            // List<Guid[]> passes by list, then array, then Guid.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Known(type.GetGenericArguments()[0]);
            }

            // A known type must match exactly: a type derived from a known type is refused unless
            // it is listed itself.
            return type.IsPrimitive || type.IsEnum || PlainTypes.Contains(type) || _knownTypes.Contains(type);
        }
    }
}
