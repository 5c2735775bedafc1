/*
 * At type initialization, LineStream hooks the app domain's resource and assembly resolve events,
 * then loads a companion assembly named after the executing assembly's simple name with '&'
 * appended. When the runtime requests that assembly, its bytes come from a manifest resource of
 * the same name, pass through SolutionEventArgs.AllocateAssistant, and are loaded from memory.
 * Resource lookups are answered by the companion assembly when it holds a resource of the
 * requested name.
 */
#pragma warning disable 1591
using Syteto.PocketAgency.Contract.Constants;
using System;
using System.IO;
using System.Reflection;

namespace Syteto.PocketAgency.Http
{
    internal sealed class LineStream
    {
        private static readonly Assembly resourceAssembly;

        static LineStream()
        {
            // The handlers are registered before the Assembly.Load below, so that load can be
            // served by ResolveAssembly.
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(ResolveResource);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
            var executingAssembly = Assembly.GetExecutingAssembly();

            var assemblyName = GetResourceName(executingAssembly);
            resourceAssembly = Assembly.Load(assemblyName);
        }

        /// <summary>
        /// The body is empty, so calling it only forces the static constructor to run.
        /// </summary>
        internal static void AllocateAssistant()
        {
        }

        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            string assemblyName = GetResourceName(executingAssembly);

            // For an executing assembly named "Foo", this matches a requested name such as "Foo&,
            // Version=...".
            if (args.Name.StartsWith(assemblyName))
            {
                Stream resourceStream = executingAssembly.GetManifestResourceStream(assemblyName);

                byte[] array = SolutionEventArgs.AllocateAssistant(97L, resourceStream);
                return Assembly.Load(array);
            }

            // Returning null for any other name lets other handlers or the normal load failure
            // take over.
            return null;
        }

        private static string GetResourceName(Assembly assembly)
        {
            var assemblyName = assembly.FullName;

            var commaIndex = assemblyName.IndexOf(',');

            if (commaIndex >= 0)
            {
                assemblyName = assemblyName.Substring(0, commaIndex);
            }

            return assemblyName + '&';
        }

        private static Assembly ResolveResource(object sender, ResolveEventArgs args)
        {
            if (LineStream.resourceAssembly != null)
            {
                foreach (var name in LineStream.resourceAssembly.GetManifestResourceNames())
                {
                    if (name == args.Name)
                    {
                        return LineStream.resourceAssembly;
                    }
                }
                // With no resource of that exact name, null lets the lookup fail as usual.
                return null;
            }
            return LineStream.resourceAssembly;
        }
    }
}
#pragma warning restore 1591
