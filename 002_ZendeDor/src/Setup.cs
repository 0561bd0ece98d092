/*
 * Holds integer device settings keyed by an enum, where -1 means unset. XmlToValues fills values
 * from an answer's root attributes, looking up each attribute name by the key's position in tag.
 * CheckChanged clears values that equal those of another set. Attributes builds the value and
 * attribute strings for one command group, and unset keys are left out.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Xml.Linq;
using System.Windows.Forms;
using ZendeDor.wizard;

namespace ZendeDor
{
        public class Setup
        {
            /// <summary>
            /// The order here must match tag, since tag is indexed by (int)key.
            /// </summary>
            public enum Key
            {
                ComBaudrate, PrnBaudrate, PrnModel, OptQRalign, OptLine, OptRound, TimeZone,
                OptTaxBase, PrnPaper, PrnFont, OptQRtext, OptCut, OptBeeper, OptTest,
                OptItems, OptHeader, OptDataTop, OptDrawer, DrwPin, DrwRise, DrwFall,
                PrnWidth, PrnLength
            }
            static readonly Key[] opt_keys =
                { Key.OptLine, Key.OptQRalign, Key.OptRound, Key.OptCut, Key.OptTest, Key.OptDrawer,
                  Key.OptBeeper, Key.OptQRtext, Key.OptItems, Key.OptTaxBase, Key.OptHeader,
                  Key.OptDataTop };
            static readonly Key[] drw_keys =
                { Key.DrwPin, Key.DrwRise, Key.DrwFall };
            static readonly Key[] prn_keys =
                { Key.PrnBaudrate, Key.PrnPaper, Key.PrnFont };
            /// <summary>
            /// Attribute names by enum position; for example, OptLine at position 4 reads and
            /// writes "b0".
            /// </summary>
            static readonly string[] tag =
                { "COM", "BAUDRATE", "PRINTER", "b1", "b0", "b2", "TIMEZONE", "b9", "PAPER", "FONT", "b7",
                    "b3", "b6", "b4", "b8", "b10", "b11", "b5", "CD", "RISE", "FALL", "WIDTH", "LENGTH" };
            private Dictionary<Key, int> _values;
            public int this[Key key]
            {
                get => _values[key];
                set => _values[key] = value;
            }

            /// <summary>
            /// Every key starts at -1, so the indexer finds all enum keys and unset ones are left
            /// out by Att.
            /// </summary>
            public Setup()
            {
                _values = new Dictionary<Key, int>();
                foreach (var key in Enum.GetValues<Key>())
                    _values[key] = -1;
            }
            public Setup(params (Key, int)[] items) : this()
            {
                foreach (var (key, value) in items)
                    _values[key] = value;
            }
            /// <summary>
            /// For each key the other set gives (not -1) with an equal value, this set's value
            /// becomes -1. Only values that differ or that the other set lacks remain.
            /// </summary>
            public void CheckChanged(Setup New)
            {
                foreach (var key in Enum.GetValues<Key>())
                    if (New[key] != -1 && New[key] == _values[key])
                        _values[key] = -1;
            }
            
            private string Att(Key key)
            {
                int val = _values[key];
                // A value of 1 for OptLine gives " b0='1'", and an unset key gives "".
                return (val < 0) ? "" : $" {tag[(int)key]}='{val}'";
            }
            
            /// <summary>
            /// PrnModel returns its own value plus the printer attributes. OptLine and DrwPin
            /// return only their group's attributes. ComBaudrate and TimeZone return only the
            /// value. Any other key returns two empty strings. A group with every key unset yields
            /// "", and a null value means leave it out.
            /// </summary>
            public (string, string) Attributes(Key key)
            {
                int iv = _values[key];
                string v1 = (iv < 0) ? null : Convert.ToString(iv);
                string v2 = null;
                switch (key) 
                {
                    case Key.PrnModel:
                        foreach (var k in prn_keys)
                            v2 += Att(k);
                        break;
                    case Key.OptLine:
                        v1 = null; 
                        foreach (var k in opt_keys)
                            v2 += Att(k);
                        break;
                    case Key.DrwPin:
                        v1 = null; 
                        foreach (var k in drw_keys)
                            v2 += Att(k);
                        break;
                    case Key.ComBaudrate:
                    case Key.TimeZone:
                        break;
                    default:
                        return ("", "" );
                }
                return (v1 , v2);
            }

            /// <summary>
            /// Defaults to the option keys. A missing or non-integer attribute leaves the current
            /// value unchanged.
            /// </summary>
            public void XmlToValues(XDocument ans , Key[] keys = null, bool trace = false)
            {
                if( null == keys )
                    keys = Setup.opt_keys;

                foreach( Setup.Key key in keys)
                {
                    var xatt = ans.Root.Attribute(tag[(int)key]);
                    if( null != xatt && int.TryParse( xatt.Value , out int val))
                       _values[key] = val;
                }
            }
        };
}
