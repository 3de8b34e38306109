// Stand-in for StrangeIoC's context: holds the injection binder (which binds IInjector) and the command
// binder. The first context owns the cross-context binder; once it is removed, the next context starts
// afresh.
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
    public class Context
    {
        public Context(MonoBehaviour view)
        {
            contextView = view;
            if (firstContext == null)
                firstContext = this;
            injectionBinder = new InjectionBinder(firstContext == this
                ? new InjectionBinder(null)
                : firstContext.injectionBinder.CrossContextBinder);
            commandBinder = new SignalCommandBinder(injectionBinder);
            injectionBinder.Bind<IInjector>().ToValue(injectionBinder.injector);
        }

        /// <summary>The running context, whose bindings the views are injected from.</summary>
        public static Context firstContext { get; private set; }

        public MonoBehaviour contextView { get; private set; }

        public InjectionBinder injectionBinder { get; private set; }

        public SignalCommandBinder commandBinder { get; private set; }

        /// <summary>Ends the context, when its root object is destroyed.</summary>
        public void OnRemove()
        {
            if (firstContext == this)
                firstContext = null;
        }
    }
}
