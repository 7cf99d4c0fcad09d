using Autofac;

namespace OBDEZA.MobileApps.PaperApp.Droid
{
    /// <summary>
    /// Lets the app's screens resolve from App.Container without importing Autofac: extension
    /// methods in an enclosing namespace are found before those of imported ones.
    /// </summary>
    public static class ContainerExtensions
    {
        public static T Resolve<T>(this IContainer container)
        {
            return ResolutionExtensions.Resolve<T>(container);
        }
    }
}
