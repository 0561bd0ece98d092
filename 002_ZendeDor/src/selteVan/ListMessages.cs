using System;
using System.Collections.Generic;

namespace selteVan
{
    public class CodeMsg
    {
        public int code { get; set; }

        public string message { get; set; }

        public CodeMsg(int c, String m)
        {
            this.code = c;
            this.message = m;
        }
    }

    public class ListMessages : List<CodeMsg>
    {

        /// <summary>
        /// Code 0 or an unknown code falls back to entry 9, so the list needs at least ten entries
        /// or this throws.
        /// </summary>
        public CodeMsg FindMsgForCode(int c)
        {
            if (c != 0)
            {
                for (var i = 0; i < this.Count; i++)
                {
                    if (this[i].code == c)
                    {
                        return this[i];
                    }
                }
            }
            return this[9];
        }

        public CodeMsg FindMsgForCode(string c)
        {
            for (var i = 0; i < this.Count; i++)
            {
                // Exact, case-sensitive match on the message text; a null message throws.
                if (this[i].message.ToString() == c)
                {
                    return this[i];
                }
            }
            return this[9];
        }

    }
}
