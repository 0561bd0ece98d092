/*
 * Turns a command enum value into a tag-style command string and supplies a timeout for it, both
 * read from one static table. Each CMD value maps to a SUB holding an element name, an optional
 * attribute name and a timeout. Cmd builds the text from the name, the attribute and the caller's
 * arguments, and Timeout returns the stored number, so callers pair the two lookups for the same
 * command. The table is built once and only read afterwards, so all instances share it and hold no
 * state of their own.
 */
using System.Collections.Generic;

namespace ZendeDor
{
    public class Solrerex
    {
        /// <summary>
        /// Each named CMD value has exactly one entry here, so lookups in Cmd and Timeout always
        /// find it; an integer cast to CMD outside the declared values throws KeyNotFoundException.
        /// Several commands share a name or attribute, such as GET_TIME and SET_TIME, which differ
        /// only in name. Entries with an empty attribute leave everything after the element name to
        /// the caller, and GET_DATE carries its attributes inside the name itself.
        /// </summary>
        private static readonly IReadOnlyDictionary<CMD, SUB> CMDLIST = new Dictionary<CMD, SUB>() 
        {
            //GET
            {CMD.GET_DATE    , new SUB("GET DATE='?' TIME='?'"   , ""       , 500)},
            {CMD.GET_TIME    , new SUB("GET"                     , "TIME"   , 500)},
            {CMD.GET_VER     , new SUB("GET"                     , "VER"    , 500)},
            {CMD.GET_CASHIER , new SUB("GET"                     , "CASHIER", 500)},
            {CMD.GET_HEADER  , new SUB("GET"                     , "HEADER" , 1000)},
            {CMD.GET_INFO    , new SUB("GET"                     , "INFO"   , 1000)},
            {CMD.GET_DOC     , new SUB("GET"                     , "DOC"    , 1000)},
            {CMD.GET_COM     , new SUB("GET"                     , "COM"    , 1000)},
            {CMD.GET_LAN     , new SUB("GET"                     , "LAN"    , 1000)},
            {CMD.GET_OFD     , new SUB("GET"                     , "OFD"    , 1000)},
            {CMD.GET_OISM    , new SUB("GET"                     , "OISM"   , 1000)},
            {CMD.GET_OKP     , new SUB("GET"                     , "OKP"    , 1000)},
            {CMD.GET_PRINTER , new SUB("GET"                     , "PRINTER", 1000)},
            {CMD.GET_CD      , new SUB("GET"                     , "CD"     , 1000)},
            {CMD.GET_REG     , new SUB("GET"                     , "REG"    , 1000)},
            {CMD.GET_POWER   , new SUB("GET"                     , "POWER"  , 500)},
            {CMD.GET_TIMEZONE, new SUB("GET",      "TIMEZONE"                , 500)},

            //SET
            {CMD.SET_DATE    , new SUB("SET"                     , "DATE"   , 1000)},
            {CMD.SET_TIME    , new SUB("SET"                     , "TIME"   , 1000)},
            {CMD.SET_CASHIER , new SUB("SET"                     , "CASHIER", 1000)}, 
            {CMD.SET_HEADER  , new SUB("SET"                     , "HEADER" , 5000)},
            {CMD.SET_COM     , new SUB("SET"                     , "COM"    , 1000)},
            {CMD.SET_LAN     , new SUB("SET"                     , "LAN"    , 1000)},
            {CMD.SET_OFD     , new SUB("SET"                     , "OFD"    , 1000)},
            {CMD.SET_OISM    , new SUB("SET"                     , "OISM"   , 1000)},
            {CMD.SET_OKP     , new SUB("SET"                     , "OKP"    , 1000)},
            {CMD.SET_PRINTER , new SUB("SET"                     , "PRINTER", 1000)},
            {CMD.SET_POWER   , new SUB("SET"                     , "POWER"  , 1000)},
            {CMD.SET_SERIAL  , new SUB("SET"                     , "SERIAL" , 30000)},
            {CMD.SET_TIMEZONE, new SUB("SET",      "TIMEZONE"                , 1000)},


            //DO
            {CMD.DO_SHIFT    , new SUB("DO"                      , "SHIFT"  , 15000)},
            {CMD.DO_CHECK    , new SUB("DO"                      , "CHECK"  , 5000)},
            {CMD.DO_MARK     , new SUB("DO"                      , "MARK"   , 15000)},
            {CMD.DO_OFD      , new SUB("DO"                      , "OFD"    , 5000)},
            {CMD.DO_OISM     , new SUB("DO"                      , "OISM"   , 5000)},
            {CMD.DO_OKP      , new SUB("DO"                      , "OKP"    , 5000)},

    
            //ADD
            {CMD.ADD_ITEM    , new SUB("ADD"                     , "ITEM"   , 15000)},
            {CMD.ADD_DATA    , new SUB("ADD"                     , "DATA"   , 1000)},
            {CMD.ADD_FORM    , new SUB("ADD"                     , "FORM"   , 1000)},
            {CMD.ADD_BAR     , new SUB("ADD"                     , "BAR"    , 1000)},
            {CMD.ADD_PIC     , new SUB("ADD"                     , "PIC"    , 1000)},
            {CMD.ADD_LINE    , new SUB("ADD"                     , "LINE"   , 1000)},
            {CMD.ADD_BLANK   , new SUB("ADD"                     , "BLANK"  , 1000)},


            //MAKE 
            {CMD.MAKE_REPORT , new SUB("MAKE"                    , "REPORT" , 5000)},
            {CMD.MAKE_FISCAL , new SUB("MAKE"                    , "FISCAL" , 15000)},


            //FLASH
            {CMD.FLASH_MODE , new SUB("FLASH"                    , "MODE"   , 60000)},


            //OPTION
            {CMD.OPTION      , new SUB("OPTION"                  , ""       , 1000)},


            //REG
            {CMD.REG         , new SUB("REG"                     , ""       , 5000)},


            //PRINT
            {CMD.PRINT       , new SUB("PRINT"                   , ""       , 20000)},
            {CMD.FEED        , new SUB("FEED"                    , "N"      , 1000)},
            {CMD.CUT         , new SUB("CUT"                     , ""       , 2000)},

    
            //READ
            {CMD.READ        , new SUB("READ"                    , ""        , 2000)},

            //DEVICE
            {CMD.DEVICE_JOB  , new SUB("DEVICE"                  , "JOB"     , 60000)},

            //SET
            {CMD.SET         , new SUB("SET"                     , ""        , 30000)},
            {CMD.SET_FACTORY , new SUB("SET"                     , "FACTORY" , 60000)},
            {CMD.ADD_CASH    , new SUB("ADD"                     , "CASH"    , 1000)},

            //CLOSE
            {CMD.FREE        , new SUB("", "", 30000)},


            //GET LICENSE
            {CMD.GET_LICENSE  , new SUB("GETLIC"                  , ""       , 1000)}
        };

        /// <summary>
        /// Builds the opening tag from '&lt;' and the name. When the entry has an attribute, a1
        /// becomes its quoted value and a2 and a3 follow directly after it; otherwise a1 is ignored
        /// and only a2 and a3 follow the name. Arguments are inserted as given, so a2 and a3 must
        /// carry their own leading space. A null or empty v1 gives a self-closing tag; otherwise v1
        /// sits between the opening tag and a closing tag built from the name. Example: GET_TIME
        /// with a1 "?" gives &lt;GET TIME='?'/&gt;, and with v1 "x" gives &lt;GET
        /// TIME='?'&gt;x&lt;/GET&gt;.
        /// </summary>
        public string Cmd(CMD command, string a1 = null, string a2 = null, string a3 = null, string v1 = null)
        {
            string name = CMDLIST[command].name;
            string attribute = CMDLIST[command].attribute;

            string cmd = $"<{name}" + (string.IsNullOrEmpty(attribute) 
                ? a2 + a3
                : $" {attribute}='{a1}'{a2}{a3}");

            return string.IsNullOrEmpty(v1) ? cmd + "/>" : cmd + $">{v1}</{name}>";
        }

        /// <summary>
        /// Returns the number stored with the command, which ranges from 500 for simple queries up
        /// to 60000 for FLASH_MODE, DEVICE_JOB and SET_FACTORY; the caller decides how it is
        /// applied.
        /// </summary>
        public long Timeout(CMD command) {
            return CMDLIST[command].timeout;
        }



        /// <summary>
        /// Holds one table entry: the element name, the attribute name (empty when the command has
        /// none) and the timeout; because it is a struct, each read from the dictionary yields a
        /// copy.
        /// </summary>
        private struct SUB
        {
            public string name, attribute;
            public long timeout;

            public SUB(string _name, string _attribute, long _timeout)
            {
                name = _name; attribute = _attribute; timeout = _timeout;
            }
        }
        /// <summary>
        /// Keys of the command table, numbered from 0 in declaration order; the table is keyed by
        /// value and not by position, so reordering here changes the numbers but not the lookups.
        /// </summary>
        public enum CMD { 
            GET_DATE = 0, GET_TIME, GET_VER, GET_CASHIER, GET_HEADER, GET_INFO, GET_DOC, GET_COM, GET_LAN, 
            GET_OFD, GET_OISM, GET_OKP, GET_PRINTER, GET_CD, GET_REG, GET_POWER, GET_TIMEZONE,
            SET_DATE, SET_TIME, SET_CASHIER, SET_HEADER, SET_COM, SET_LAN,
            SET_OFD, SET_OISM, SET_OKP, SET_PRINTER, SET_POWER, SET_SERIAL, SET_TIMEZONE,
            DO_SHIFT, DO_CHECK, DO_MARK, DO_OFD, DO_OISM, DO_OKP,
            ADD_ITEM, ADD_DATA, ADD_FORM, ADD_BAR, ADD_PIC, ADD_LINE, ADD_BLANK,
            MAKE_REPORT, MAKE_FISCAL, FLASH_MODE, OPTION, REG, PRINT, FEED, CUT, READ,
            DEVICE_JOB, SET, SET_FACTORY, ADD_CASH, FREE, GET_LICENSE
        };

        /// <summary>
        /// Results of MainForm.COM_CommandExecute.
        /// </summary>
        public static class ComCodes
        {
            /// <summary>
            /// Result codes as bytes, where 0 is success and each nonzero value is a distinct
            /// failure kind, so a caller can test against RES_SUCCESS alone.
            /// </summary>
            public const byte RES_SUCCESS = 0;
            public const byte RES_WRITE_ERROR = 1;
            public const byte RES_TIMEOUT = 2;
            public const byte RES_READ_ERROR = 3;
            public const byte RES_NAK = 4;
            public const byte RES_GARBAGE = 5;
        }
    }
}
