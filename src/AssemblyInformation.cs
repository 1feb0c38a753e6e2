using System;
using System.Reflection;

namespace ALTEVEL.Data
{
    public static class AssemblyInformation
    {
        private static string productName { get; set; }
        private static string companyName { get; set; }
        private static string productVersion { get; set; }
        private static string copyright { get; set; }

        public static string ProductName
        {
            get
            {
                if (productName == null)
                    productName = Assembly.GetCallingAssembly().GetAttribute<AssemblyProductAttribute>().Product;
                return productName;
            }
        }

        public static string CompanyName
        {
            get
            {
                if (companyName == null)
                    companyName = Assembly.GetCallingAssembly().GetAttribute<AssemblyCompanyAttribute>().Company;

                return companyName;
            }
        }

        public static string ProductVersion
        {
            get
            {
                if (productVersion == null)
                    productVersion = Assembly.GetCallingAssembly().GetAttribute<AssemblyFileVersionAttribute>().Version;
                return productVersion;
            }
        }

        public static string Copyright
        {
            get
            {
                if (copyright == null)
                    copyright = Assembly.GetCallingAssembly().GetAttribute<AssemblyCopyrightAttribute>().Copyright;

                return copyright;
            }
        }

        /// <summary>
        /// Returns the single attribute of type T declared on the assembly, ignoring inherited
        /// ones. Zero or more than one match gives null instead of choosing one.
        /// </summary>
        private static T GetAttribute<T>(this Assembly asm)
            where T : Attribute
        {
            object[] attrs = asm.GetCustomAttributes(typeof(T), false);

            if (attrs.Length != 1) return null;
            return (T)attrs[0];
        }
    }
}
