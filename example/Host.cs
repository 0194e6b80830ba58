// The example host: Host KEY JSON
using Autofac;
using ND3DPPTFactoryCommon;
using System;
using System.Reflection;
using System.Text.Json;
using Tomato.Modularity;
using UnityEngine;

namespace Example
{
    public static class Host
    {
        /// <summary>
        /// Builds the Autofac container from attributes on the plugin assembly's types and, as a
        /// side effect, initializes eager modules during the scan.
        /// </summary>
        public static IContainer Load()
        {
            var builder = new ContainerBuilder();
            // The assembly is reached through one of its types, so every type declared in it is
            // scanned, not only module or factory types.
            foreach (var type in typeof(PriviZo.MediaComponentPlugin.MediaModule).Assembly.GetTypes())
            {
                // A type without ModuleAttribute gives null, and null == false is false, so only
                // types whose attribute says OnDemand is false are created (they need a
                // parameterless constructor and must implement IModule) and initialized with a
                // null parameter.
                if (type.GetCustomAttribute<ModuleAttribute>()?.OnDemand == false)
                    ((IModule)Activator.CreateInstance(type)).Initialize(null);
                var register = type.GetCustomAttribute<RegisterAttribute>();
                if (register != null)
                {
                    // The type is exposed as the service type in As under Key, so it is reached
                    // only through ResolveKeyed with that pair.
                    var registration = builder.RegisterType(type).Keyed(register.Key, register.As);
                    // Without this, each resolve builds a new instance.
                    if (register.Singleton)
                        registration.SingleInstance();
                }
            }
            // Each call builds a new container and reruns module initialization, so singletons are
            // per container.
            return builder.Build();
        }

        /// <summary>
        /// Expects the factory key, such as ItemAudio, then the JSON build parameter; fewer than
        /// two arguments throws IndexOutOfRangeException.
        /// </summary>
        public static void Main(string[] args)
        {
            var element = Load().ResolveKeyed<IElementFactory>(args[0]).Create(args[1], new GameObject { name = "Slide" });
            // Prints the bundle path set during Load, then a line like "ItemAudio under Slide",
            // then the element's data serialized back to JSON.
            Console.WriteLine(PriviZo.MediaComponent.MediaModule.Instance.BundlePath + "\n" + element.GetType().Name + " under "
                + element.GameObject.parent.name + "\n" + JsonSerializer.Serialize(element.Data));
        }
    }
}
