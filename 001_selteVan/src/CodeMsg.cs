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
}
