/*
 * Holds a list of COM-port names in which an empty list stands for every port, as ToString shows.
 * Names are added one at a time with addComPort, tested case-insensitively with isListed, and
 * whole lists are copied or compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace selteVan
{
    public class FiscalComPortNames
    {
        public List<string> names { get; set; }

        public FiscalComPortNames()
        {
            this.names = new List<string>();
        }
        public FiscalComPortNames(params string[] comPorts)
        {
            this.names = new List<string>(comPorts);
        }
        public FiscalComPortNames(FiscalComPortNames rhs)
        {
            this.names = new List<string>(rhs.names);
        }

        /// <summary>
        /// A null or empty name is never listed; otherwise a null or empty list matches any name.
        /// </summary>
        public bool isListed(string comName)
        {
            return comName != null
                && 0 < comName.Length
                && (names == null || names.Count == 0 
                    || -1 != names.FindIndex(item => string.Equals(item, comName, StringComparison.OrdinalIgnoreCase)));
        }

        public bool addComPort(string comName)
        {
            // The Count test is needed because isListed is true for every name on an empty list,
            // which would block the first add. A name already listed in another letter case is
            // refused.
            if(string.IsNullOrEmpty(comName)
                || 0 != names.Count && isListed(comName))
            {
                return false;
            }
            names.Add(comName);
            return true;
        }

        public override string ToString()
        {
            if(this.names != null && 0 != this.names.Count)
            {
                return string.Join(",", this.names);
            }
            return "All COM-ports";
        }

        /// <summary>
        /// Reports only equal or not: differing lists give 1 whichever side is larger. Null sorts
        /// before non-null.
        /// </summary>
        public static int Compare(FiscalComPortNames left, FiscalComPortNames right)
        {
            if(left == null || right == null)
            {
                return Convert.ToInt32(left != null) - Convert.ToInt32(right != null);
            }
            if(!left.names.SequenceEqual(right.names)) { return 1; }
            return 0;
        }
    }
}
