using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace DhtWmcRes
{
    /// <summary>
    /// Help class for localizing string resources.
    /// </summary>
    /// <remarks>
    /// This class gets string resources to user control, using LocalizationStringResources properties,
    /// set by culture name. 
    /// </remarks>
    public class LocalizedStringSource
    {
        /// <summary>
        /// Created on first read and reused; not guarded against two threads creating it at once.
        /// </summary>
        static LocalizedStringSource defaultSource;
        public static LocalizedStringSource DefaultSource
        {
            get
            {
                if (defaultSource == null)
                {
                    defaultSource = new LocalizedStringSource(typeof(DhtWmcRes.Properties.Resources));
                }
                return defaultSource;
            }
        }

        Type resourceWrapperType;
        public System.Type ResourceWrapperType
        {
            get { return resourceWrapperType; }
        }

        /// <summary>
        /// Both fields take the UI culture of the thread that builds this instance. Setting
        /// CurrentCulture to null goes back to that captured culture, not to the thread's present
        /// one.
        /// </summary>
        private CultureInfo defaultCulture = Thread.CurrentThread.CurrentUICulture;
        private CultureInfo currentCulture = Thread.CurrentThread.CurrentUICulture;

        Dictionary<CultureInfo, Dictionary<string, string>> tableCultureToResourceDictionary
            = new Dictionary<CultureInfo, Dictionary<string, string>>();

        public LocalizedStringSource(Type resourceWrapperType)
        {
            if (resourceWrapperType == null)
            {
                throw new ArgumentNullException("resourceWrapperType");
            }
            this.resourceWrapperType = resourceWrapperType;
        }

        public CultureInfo CurrentCulture
        {
            get { return currentCulture; }
            set
            {
                if (value == null)
                {
                    currentCulture = defaultCulture;
                    return;
                }
                currentCulture = value;
            }
        }

        public string GetString(string sResourceName)
        {
            EnsureContainsKey(currentCulture);
            Dictionary<string, string> dictResourceNameToValue = tableCultureToResourceDictionary[currentCulture];
            // Throws KeyNotFoundException when the name is not a string property of the wrapper
            // type.
            return dictResourceNameToValue[sResourceName];
        }

        private void EnsureContainsKey(CultureInfo culture)
        {
            // Each culture gets its own dictionary, filled with the values read under that
            // culture. names[i] pairs with values[i] because the values are read in the order of
            // the names.
            if (!tableCultureToResourceDictionary.ContainsKey(culture))
            {
                string[] names = StringResourceNames;
                string[] values = GetLocalizedStringResourceValues(culture.Name);
                Dictionary<string, string> dictionary = new Dictionary<string, string>(names.Length);
                tableCultureToResourceDictionary[culture] = dictionary;
                for (int i = 0; i < names.Length; i++)
                {
                    dictionary[names[i]] = values[i];
                }
            }
        }

        string [] stringResourceNames;
        public string[] StringResourceNames
        {
            get {
                if (stringResourceNames == null)
                {
                    ListStringResources();
                }

                return stringResourceNames;
            }
        }

        string[] stringResourceValues;
        public string[] StringResourceValues
        {
            get
            {
                if (stringResourceValues == null)
                {
                    // StringResourceNames is read first so that stringResourceNames is filled
                    // before the loop below walks it.
                    stringResourceValues = new string[StringResourceNames.Length];
                    Type resourcesWrapperType = ResourceWrapperType;
                    if (resourcesWrapperType == null)
                    {
                        throw new ApplicationException("Could not get type of:" + resourcesWrapperType.FullName);
                    }
                    int i = 0;
                    foreach (string sName in stringResourceNames)
                    {
                        // The generated getters pass a null culture to ResourceManager, so the
                        // values come from the thread's UI culture at the time of this first read.
                        // They are then cached.
                        PropertyInfo property = resourcesWrapperType.GetProperty(sName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        // we have to get null as the first parameter retrieving proporties of Resource.Designer.cs file
                        stringResourceValues[i++] = (string)property.GetValue(null, null);
                    }
                }
                return stringResourceValues;
            }
        }


        /// <summary>
        /// Retrieves a list of all the resource values in a particular culture.
        /// This method temporarily sets the culture to the one specified and then collects
        /// the strings and restores the previous culture.
        /// </summary>
        public string[] GetLocalizedStringResourceValues(string culture)
        {
            // A null culture skips the new domain and returns this instance's cached values.
            if( culture == null)
                return StringResourceValues;

            // A fresh domain loads its own copy of the assembly with empty static state and
            // caches. Its instance therefore reads every value again under the forced culture.
            AppDomain domain = AppDomain.CreateDomain("AppDomain_" + culture);
            CultureInfo currentUICulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // An unknown culture name throws here, before the thread culture has been changed.
                CultureInfo forcedCulture = new CultureInfo(culture);

                // set to forced culture temporarily so we won't have to 
                // update all of the different appdomains
                Thread.CurrentThread.CurrentUICulture = forcedCulture;
                Type type = this.GetType();
                Assembly assembly = domain.Load(type.Assembly.FullName);
                object retval = assembly.CreateInstance(
                    type.FullName, // Type to create
                    true, // we're ignoring case (note slightly diff meaning for Activator)
                    BindingFlags.Instance | BindingFlags.Public,
                    null, // no binding
                    new object[] { ResourceWrapperType },  //constructor parameters
                    forcedCulture, // use designated culture
                    null);   // no activation attributes
                if (retval != null)
                {
                    LocalizedStringSource source = (LocalizedStringSource)retval;
                    return source.StringResourceValues;
                }

                // An empty array, not null, when no instance could be created.
                return new string[] { };
            }
            finally
            {
                // The previous UI culture is restored and the domain unloaded on every path.
                Thread.CurrentThread.CurrentUICulture = currentUICulture;
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// List string resources in a given ResourceWrapper class.
        /// </summary>
        public void ListStringResources()
        {
            Type rw = ResourceWrapperType;
            List<PropertyInfo> props = new List<PropertyInfo>();
            if (rw == null)
            {
                throw new ApplicationException("Could not get type of:  " + "LocalizeTest.Properties.Resources");
            }
            // Only string-typed properties are kept, so ResourceManager and Culture are left out.
            // The order that GetProperties returns is not fixed, but the values follow whatever
            // order the names end up in.
            PropertyInfo[] propsAll = rw.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic );
            foreach (PropertyInfo propertyInfo in propsAll)
            {
                if (typeof(string) == propertyInfo.PropertyType)
                {
                    props.Add(propertyInfo);
                }
            }
            stringResourceNames = new string[props.Count];
            int i = 0;
            foreach (PropertyInfo propertyInfo in props)
            {
                stringResourceNames[i++] = propertyInfo.Name;
            }
        }
    }
}
