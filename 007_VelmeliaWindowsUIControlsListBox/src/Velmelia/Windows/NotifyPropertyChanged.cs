using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Velmelia.Windows
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for a property by name (the caller's name
    /// when none is given; null or empty announces that every property changed).
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Puts the value in the field and announces the property (the caller's name when none
        /// is given) when it differs from what the field held. True when it changed.
        /// </summary>
        protected bool AssignAndNotify<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return AssignAndNotify(ref field, value, new[] { propertyName });
        }

        /// <summary>
        /// Puts the value in the field and announces the property that the expression reads
        /// (() => Name) when it differs from what the field held. True when it changed.
        /// </summary>
        protected bool AssignAndNotify<T>(ref T field, T value, Expression<Func<T>> property)
        {
            return AssignAndNotify(ref field, value, new[] { ((MemberExpression)property.Body).Member.Name });
        }

        /// <summary>
        /// Puts the value in the field and announces each of the properties when it differs from
        /// what the field held. True when it changed.
        /// </summary>
        protected bool AssignAndNotify<T>(ref T field, T value, string[] propertyNames)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            foreach (string propertyName in propertyNames)
            {
                OnPropertyChanged(propertyName);
            }
            return true;
        }
    }
}
