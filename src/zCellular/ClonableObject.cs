/*
 * Copies state between objects of type T by reflection over every public instance property,
 * writing only those that have a setter; Assign lets a subclass check the source first through
 * ValidateChanges.
 */
namespace zCellular
{
    using System.Reflection;

    public abstract class ClonableObject<T> where T : new()
    {
        // Binding flags for all public properties at the instance level
        protected readonly BindingFlags PropertyBindingQueryFlags = BindingFlags.Instance | BindingFlags.Public;
        /// <summary>
        /// Assign calls this before any property is written, so throwing here leaves this object
        /// unchanged.
        /// </summary>
        public abstract void ValidateChanges(T obj);

        public virtual T Clone()
        {
            T copy = new T();

            // The copy is shallow: reference-typed property values end up shared between the
            // original and the copy.
            foreach (PropertyInfo property in typeof(T).GetProperties(PropertyBindingQueryFlags))
            {
                var currentValue = property.GetValue(this, null);
                if (property.CanWrite)
                    property.SetValue(copy, currentValue, null);
            }
            return copy;
        }

        public virtual void Assign(T obj)
        {
            ValidateChanges(obj);

            foreach (PropertyInfo property in typeof(T).GetProperties(PropertyBindingQueryFlags))
            {
                var currentValue = property.GetValue(obj, null);
                if (property.CanWrite)
                    property.SetValue(this, currentValue, null);
            }
        }
    }
}
