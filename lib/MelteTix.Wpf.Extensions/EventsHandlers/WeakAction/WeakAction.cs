using System.Reflection;

namespace MelteTix.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that does not keep its target alive unless asked to; it runs only while the target lives.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly Action<T> _strongAction;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakAction(Action<T> action, bool keepTargetAlive = false)
        {
            if (keepTargetAlive || action.Target == null)
                _strongAction = action;
            else
            {
                _target = new WeakReference(action.Target);
                _method = action.Method;
            }
        }

        public void Execute(T parameter)
        {
            if (_strongAction != null)
            {
                _strongAction(parameter);
                return;
            }
            var target = _target.Target;
            if (target != null)
                _method.Invoke(target, new object[] { parameter });
        }
    }
}
