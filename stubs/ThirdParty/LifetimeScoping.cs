// Stand-in for SimpleInjector.Extensions.LifetimeScoping, which no registry serves: the lifestyle and
// BeginLifetimeScope() that Program calls, handed on to SimpleInjector 4's ThreadScopedLifestyle.
using SimpleInjector.Lifestyles;

namespace SimpleInjector.Extensions.LifetimeScoping
{
    public class LifetimeScopeLifestyle : ThreadScopedLifestyle
    {
    }

    public static class LifetimeScopeExtensions
    {
        public static Scope BeginLifetimeScope(this Container container)
        {
            return ThreadScopedLifestyle.BeginScope(container);
        }
    }
}
