using System.Reflection;

namespace MelteTix.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A function that does not keep its target alive unless asked to; while the target is gone it gives the default.
    /// </summary>
    public class WeakFunc<T>
    {
        private readonly Func<T> _strongFunc;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakFunc(Func<T> func, bool keepTargetAlive = false)
        {
            if (keepTargetAlive || func.Target == null)
                _strongFunc = func;
            else
            {
                _target = new WeakReference(func.Target);
                _method = func.Method;
            }
        }

        public T Execute()
        {
            if (_strongFunc != null)
                return _strongFunc();
            var target = _target.Target;
            return target != null ? (T)_method.Invoke(target, null) : default;
        }
    }
}
