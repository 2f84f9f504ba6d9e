using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Liabrary
{
    /// <summary>Base of the document models: a property set in code shows at once in the controls bound to it.</summary>
    public class Entity : INotifyPropertyChanged
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public event PropertyChangedEventHandler PropertyChanged;

        protected T Get<T>([CallerMemberName] string name = null) => values.TryGetValue(name, out var v) ? (T)v : default(T);

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            values[name] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
