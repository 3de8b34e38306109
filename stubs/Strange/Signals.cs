// Stand-in for StrangeIoC's signals and commands: Signal and Signal<T> call their listeners on Dispatch;
// a command binder runs a new, injected command on each dispatch of a signal bound to it.
using System;
using System.Linq;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;

namespace strange.extensions.signal.impl
{
    public class BaseSignal
    {
        internal Action<object[]> commandListeners = delegate { };
        internal Type[] payloadTypes = Type.EmptyTypes;
    }

    public class Signal : BaseSignal
    {
        private Action listeners = delegate { };

        public void AddListener(Action callback)
        {
            listeners += callback;
        }

        public void RemoveListener(Action callback)
        {
            listeners -= callback;
        }

        public void Dispatch()
        {
            listeners();
            commandListeners(new object[0]);
        }
    }

    public class Signal<T> : BaseSignal
    {
        private Action<T> listeners = delegate { };

        public Signal()
        {
            payloadTypes = new[] { typeof(T) };
        }

        public void AddListener(Action<T> callback)
        {
            listeners += callback;
        }

        public void RemoveListener(Action<T> callback)
        {
            listeners -= callback;
        }

        public void Dispatch(T payload)
        {
            listeners(payload);
            commandListeners(new object[] { payload });
        }
    }
}

namespace strange.extensions.command.impl
{
    using strange.extensions.signal.impl;

    /// <summary>
    /// Commands here have only Execute and end when it returns; StrangeIoC's Command also offers
    /// Retain and Release to keep a command running after Execute.
    /// </summary>
    public abstract class Command
    {
        public abstract void Execute();
    }

    public class SignalCommandBinder
    {
        private readonly InjectionBinder injectionBinder;

        public SignalCommandBinder(InjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        /// <summary>Binds the signal as a singleton when nothing binds it yet.</summary>
        public SignalCommandBinding SafeBind<TSignal>() where TSignal : BaseSignal
        {
            if (injectionBinder.GetBinding(typeof(TSignal)) == null)
                injectionBinder.Bind<TSignal>().ToSingleton();
            return new SignalCommandBinding(injectionBinder, injectionBinder.GetInstance<TSignal>());
        }
    }

    public class SignalCommandBinding
    {
        private readonly InjectionBinder injectionBinder;
        private readonly BaseSignal signal;

        internal SignalCommandBinding(InjectionBinder injectionBinder, BaseSignal signal)
        {
            this.injectionBinder = injectionBinder;
            this.signal = signal;
        }

        /// <summary>Each dispatch makes a new command, with the payload injected by its type, and executes it.</summary>
        public SignalCommandBinding To<TCommand>() where TCommand : Command
        {
            signal.commandListeners += payload =>
            {
                for (int i = 0; i < payload.Length; i++)
                    injectionBinder.Bind(signal.payloadTypes[i]).ToValue(payload[i]);
                try
                {
                    ((Command)injectionBinder.injector.Instantiate(new InjectionBinding(typeof(TCommand)))).Execute();
                }
                finally
                {
                    foreach (Type type in signal.payloadTypes)
                        injectionBinder.Unbind(type);
                }
            };
            return this;
        }
    }
}
