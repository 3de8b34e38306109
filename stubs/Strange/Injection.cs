// Stand-in for StrangeIoC's injection: [Inject] properties and [PostConstruct] methods, an injection
// binder with singletons, values and a cross-context binder shared by every context, and an injector that
// builds with the constructor of fewest parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using strange.extensions.injector.impl;

[AttributeUsage(AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.Method)]
public class PostConstructAttribute : Attribute
{
}

namespace strange.extensions.injector.api
{
    public interface IInjector
    {
        InjectionBinder binder { get; }

        object Inject(object target);
    }
}

namespace strange.extensions.injector.impl
{
    using strange.extensions.injector.api;

    public class InjectionBinding
    {
        internal readonly Type key;
        internal Type type;
        internal object value;
        internal bool singleton;
        internal InjectionBinder binder;

        internal InjectionBinding(Type key)
        {
            this.key = key;
        }

        public InjectionBinding To<T>()
        {
            type = typeof(T);
            return this;
        }

        public InjectionBinding ToSingleton()
        {
            singleton = true;
            return this;
        }

        public InjectionBinding ToValue(object o)
        {
            value = o;
            singleton = true;
            return this;
        }

        /// <summary>Moves the binding to the cross-context binder, shared by every context.</summary>
        public InjectionBinding CrossContext()
        {
            if (binder.CrossContextBinder != null)
            {
                binder.Unbind(key);
                binder.CrossContextBinder.Add(this);
            }
            return this;
        }
    }

    public class InjectionBinder
    {
        private readonly Dictionary<Type, InjectionBinding> bindings = new Dictionary<Type, InjectionBinding>();

        /// <param name="crossContextBinder">Where lookups fall back to; null for the cross-context binder itself.</param>
        public InjectionBinder(InjectionBinder crossContextBinder)
        {
            CrossContextBinder = crossContextBinder;
            injector = new Injector(this);
        }

        public InjectionBinder CrossContextBinder { get; private set; }

        public Injector injector { get; private set; }

        /// <summary>Throws when the key is bound already.</summary>
        public InjectionBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        public InjectionBinding Bind(Type key)
        {
            InjectionBinding binding = new InjectionBinding(key);
            Add(binding);
            return binding;
        }

        /// <summary>Drops any earlier binding of the key, here and cross-context, and binds it anew.</summary>
        public InjectionBinding ReBind<T>()
        {
            Unbind(typeof(T));
            if (CrossContextBinder != null)
                CrossContextBinder.Unbind(typeof(T));
            return Bind<T>();
        }

        public void Unbind<T>()
        {
            Unbind(typeof(T));
        }

        public void Unbind(Type key)
        {
            bindings.Remove(key);
        }

        public T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T));
        }

        public object GetInstance(Type key)
        {
            InjectionBinding binding = GetBinding(key);
            if (binding == null)
                throw new InvalidOperationException("Nothing is bound to " + key.FullName);
            return injector.Instantiate(binding);
        }

        /// <summary>The binding here, else the cross-context one, else null.</summary>
        internal InjectionBinding GetBinding(Type key)
        {
            InjectionBinding binding;
            if (bindings.TryGetValue(key, out binding))
                return binding;
            return CrossContextBinder == null ? null : CrossContextBinder.GetBinding(key);
        }

        internal void Add(InjectionBinding binding)
        {
            if (bindings.ContainsKey(binding.key))
                throw new InvalidOperationException("A binding exists already for " + binding.key.FullName);
            binding.binder = this;
            bindings.Add(binding.key, binding);
        }
    }

    public class Injector : IInjector
    {
        internal Injector(InjectionBinder binder)
        {
            this.binder = binder;
        }

        public InjectionBinder binder { get; private set; }

        internal object Instantiate(InjectionBinding binding)
        {
            if (binding.value != null)
                return binding.value;
            ConstructorInfo constructor = (binding.type ?? binding.key).GetConstructors()
                .OrderBy(c => c.GetParameters().Length).First();
            object instance = constructor.Invoke(constructor.GetParameters().Select(p => binder.GetInstance(p.ParameterType)).ToArray());
            // Stored before injection, so what it injects in turn can get this same singleton.
            if (binding.singleton)
                binding.value = instance;
            return Inject(instance);
        }

        /// <summary>Fills the [Inject] properties from the bindings, then runs the [PostConstruct] methods.</summary>
        public object Inject(object target)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties().Where(p => p.IsDefined(typeof(InjectAttribute), true)))
                property.SetValue(target, binder.GetInstance(property.PropertyType), null);
            foreach (MethodInfo method in target.GetType().GetMethods().Where(m => m.IsDefined(typeof(PostConstructAttribute), true)))
                method.Invoke(target, null);
            return target;
        }
    }
}
