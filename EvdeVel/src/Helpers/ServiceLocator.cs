/*
 * Resolves a type from BackOfficeLicence.ServiceProvider, throws ArgumentNullException until
 * ConfigureServices has built it, and returns null for an unregistered class.
 */
using EvdeVel.BackOffice;
using System;

namespace EvdeVel.Helpers
{
    public static class ServiceLocator
    {
        public static T GetService<T>()
        {
            if (BackOfficeLicence.ServiceProvider == null)
                throw new ArgumentNullException("ServiceProvider");
            return (T)BackOfficeLicence.ServiceProvider.GetService(typeof(T));
        }
    }
}
