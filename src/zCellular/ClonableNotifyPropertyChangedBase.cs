/*
 * Adds change notification to the reflection-based cloning of ClonableObject: subclasses call
 * NotifyPropertyChanged from their setters, and Clone silences those calls on the copy while it
 * fills it in.
 */
namespace zCellular
{
    using System.ComponentModel;
    using System.Reflection;

    public abstract class ClonableNotifyPropertyChangedBase<T> : ClonableObject<T>, INotifyPropertyChanged where T : new()
    {
        /// <summary>
        /// Controls whether NotifyPropertyChanged raises the event. It is true from construction
        /// and is switched off only while Clone fills a copy.
        /// </summary>
        protected bool Notify { get; set; }

        public ClonableNotifyPropertyChangedBase()
        {
            this.Notify = true;
        }

        public override T Clone()
        {
            // T must be the deriving class itself, because the new copy is cast back to this base
            // to switch its Notify flag off and on.
            T copy = new T();
            (copy as ClonableNotifyPropertyChangedBase<T>).Notify = false;

            foreach (PropertyInfo property in typeof(T).GetProperties(PropertyBindingQueryFlags))
            {
                var currentValue = property.GetValue(this, null);
                if (property.CanWrite)
                    property.SetValue(copy, currentValue, null);
            }

            (copy as ClonableNotifyPropertyChangedBase<T>).Notify = true;

            return copy;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when Notify is on and at least one handler is attached.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (this.Notify && this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
