using System;

namespace Rose.Common.BusinessLayer
{
    /// <summary>
    /// A value reached through a getter and a setter, so it can be passed around like a reference.
    /// </summary>
    public class Ref<T>
    {
        private readonly Func<T> get;
        private readonly Action<T> set;

        public Ref(Func<T> get, Action<T> set)
        {
            this.get = get;
            this.set = set;
        }

        public T Value
        {
            get { return this.get(); }
            set { this.set(value); }
        }
    }
}
