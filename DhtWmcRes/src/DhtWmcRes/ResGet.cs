using System;

namespace DhtWmcRes
{
    public class ResGet
    {
        // get a resource
        // experimental: can we get to resource file
        public static Type ResObType
        {
            // The same type that LocalizedStringSource.DefaultSource wraps.
            get
            {
                return typeof(DhtWmcRes.Properties.Resources);
            }
        }
    }
}
