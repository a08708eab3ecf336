using System;
using System.Globalization;

namespace ConfiguratorProfileLib
{
    /// <summary>The schema's enumerations and their string forms.</summary>
    public static class Enumerations
    {
        /// <summary>A test's check type id; each member's value is its id.</summary>
        public enum TypeA
        {
            n0 = 0, n1 = 1, n2 = 2, n3 = 3, n4 = 4, n5 = 5, n6 = 6, n7 = 7,
            n8 = 8, n9 = 9, n10 = 10, n11 = 11, n12 = 12, n13 = 13, n14 = 14, n15 = 15,
            n16 = 16, n17 = 17, n19 = 19, n20 = 20, n21 = 21, n22 = 22, n23 = 23, n24 = 24,
            n25 = 25, n26 = 26, n27 = 27, n28 = 28, n29 = 29, n30 = 30, n31 = 31, n35 = 35,
            n36 = 36, n37 = 37, n38 = 38, n39 = 39, n40 = 40, n41 = 41, n42 = 42, n43 = 43,
            n44 = 44, n45 = 45, n46 = 46, n47 = 47, n48 = 48, n49 = 49, n50 = 50, n51 = 51,
            n52 = 52, n53 = 53, n54 = 54, n55 = 55, n56 = 56, n57 = 57, n58 = 58, n59 = 59,
            n60 = 60, n61 = 61, n62 = 62, n63 = 63, n64 = 64, n65 = 65, n66 = 66, n67 = 67,
            n68 = 68, n69 = 69
        }

        /// <summary>The kind of a link.</summary>
        public enum URLType_Type
        {
            HTTP,
            FILE,
            INTRANET
        }

        private static readonly string[] _urlTypeNames = { "HTTP", "FILE", "INTRANET" };

        /// <summary>Turns the digits of a check type id (e.g. "5") into its member.</summary>
        public static TypeA TypeAFromString(string value)
        {
            int id;
            if (int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out id)
                && Enum.IsDefined(typeof(TypeA), id)
                && TypeAToString((TypeA)id) == value)
            {
                return (TypeA)id;
            }
            throw new ArgumentException(string.Format("'{0}' is not a valid TypeA value.", value), "value");
        }

        /// <summary>Gives the digits of a check type id.</summary>
        public static string TypeAToString(TypeA value)
        {
            return ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The link kind names, in enum order.</summary>
        public static string[] URLType_TypeNames()
        {
            return (string[])_urlTypeNames.Clone();
        }

        /// <summary>Gives the name of a link kind.</summary>
        public static string URLType_TypeToString(URLType_Type value)
        {
            int index = (int)value;
            if (index < 0 || index >= _urlTypeNames.Length)
            {
                throw new ArgumentException(string.Format("'{0}' is not a valid URLType_Type value.", value), "value");
            }
            return _urlTypeNames[index];
        }

        /// <summary>Turns a link kind name into its member.</summary>
        public static URLType_Type URLType_TypeFromString(string value)
        {
            int index = Array.IndexOf(_urlTypeNames, value);
            if (index < 0)
            {
                throw new ArgumentException(string.Format("'{0}' is not a valid URLType_Type value.", value), "value");
            }
            return (URLType_Type)index;
        }
    }
}
