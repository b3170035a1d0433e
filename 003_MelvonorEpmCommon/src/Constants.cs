using System;

namespace Melvonor.Epm.Common
{
    public class Constants
    {
        public Constants()
        {
        }

        /// <summary>
        /// Environment variables that can be used by all EPM
        /// </summary>
        public static class EnvironmentVariables
        {
            /// <summary>
            /// Read on every access, so changes made to the environment at run time are seen; null
            /// when the variable is not set.
            /// </summary>
            public static string ASPNETCORE_URLS => Environment.GetEnvironmentVariable("ASPNETCORE_URLS");

            public static string ASPNETCORE_ENVIRONMENT => Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");

            /// <summary>
            /// When <see langref="true"/>, EPM is running in a container.
            /// </summary>
            public static bool DOTNET_RUNNING_IN_CONTAINER
            {
                get
                {
                    // Missing or non-boolean values such as "1" or "yes" read as false. Only
                    // "true" or "false", in any case, parse.
                    if (bool.TryParse(Environment.GetEnvironmentVariable("DOTNET_RUNNING_IN_CONTAINER"), out bool result))
                    {
                        return result;
                    }
                    return false;
                }
            }

            /// <summary>
            /// When EPM is running in a container, this variable sets the version of EPM.
            /// <para>The castore.crt certificate that is the ASP.NET Core base image for
            /// containarized EPMs uses a cross-certificate that is scheduled to expire in Sept 2021. 
            /// This requires updating the root certificate when that happens and this environment
            /// variable allows testing EPM core 3.1 with an updated root certificate.</para>
            /// <para><see href="https://github.com/dotnet/announcements/issues/123"/></para>
            /// </summary>
            public static Version DOTNET_VERSION
            {
                get
                {
                    // Returns null when the variable is missing or not a parsable version such as
                    // "3.1.0", so callers must check for null.
                    if (Version.TryParse(Environment.GetEnvironmentVariable("DOTNET_VERSION"), out Version result))
                    {
                        return result;
                    }
                    return null;
                }
            }

        }
    }
}
