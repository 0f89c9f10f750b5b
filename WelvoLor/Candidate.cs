/*
 * Collects a row of string fields in the order AddField is called and reads them back by fixed
 * position, so the nth AddField call supplies the value the nth getter returns. Each getter
 * returns null when too few fields were added, for example GetCAT after only five fields. GetLOAD
 * also checks its field as a number, and CreateCandidate passes all twenty positional values,
 * nulls included, to the Candidate constructor in position order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelvoLor
{
    class CANDIDATE
    {
        /// <summary>
        /// Fields are only appended, never replaced, so values added after the twentieth are stored
        /// but no getter reads them.
        /// </summary>
        internal void AddField(string str)
        {
            _fields.Add(str);
        }

        internal string GetSSID()
        {
            // The count check comes before indexing so a short row yields null instead of an
            // out-of-range exception; the later getters follow the same pattern.
            if (_fields.Count < 1)
            {
                return null;
            }

            return _fields[0];
        }
        internal string GetBSSID()
        {
            if (_fields.Count < 2)
            {
                return null;
            }

            return _fields[1];
        }
        internal string GetBAND()
        {
            if (_fields.Count < 3)
            {
                return null;
            }

            return _fields[2];
        }
        internal string GetSCORE()
        {
            if (_fields.Count < 4)
            {
                return null;
            }

            return _fields[3];
        }
        internal string GetLQ()
        {
            if (_fields.Count < 5)
            {
                return null;
            }

            return _fields[4];
        }
        internal string GetCAT()
        {
            if (_fields.Count < 6)
            {
                return null;
            }

            return _fields[5];
        }
        internal string GetAUTO()
        {
            if (_fields.Count < 7)
            {
                return null;
            }

            return _fields[6];
        }
        internal string GetSCANNED()
        {
            if (_fields.Count < 8)
            {
                return null;
            }

            return _fields[7];
        }
        /// <summary>
        /// If parsing fails, TryParse leaves 0, which passes the check, so text such as "abc" is
        /// returned unchanged; a parsed negative such as "-5", or NaN or infinity, gives "NA".
        /// Otherwise the original text is returned, not the parsed number.
        /// </summary>
        internal string GetLOAD()
        {
            if (_fields.Count < 9)
            {
                return null;
            }

            double tPLoad;

            double.TryParse(_fields[8], out tPLoad);

            if (Double.IsNaN(tPLoad) || Double.IsInfinity(tPLoad) || tPLoad < 0 )
            {
                return "NA";
            }

            return _fields[8];
        }

        internal string GetCHANEL()
        {
            if (_fields.Count < 10)
            {
                return null;
            }

            return _fields[9];
        }

        internal string GetClassStr()
        {
            if (_fields.Count < 11)
            {
                return null;
            }

            return _fields[10];
        }               
        
        internal string GetSecurity()
        {
            if (_fields.Count < 12)
            {
                return null;
            }

            return _fields[11];
        }

        
        internal string GetMUMIMO()
        {
            if (_fields.Count < 13)
            {
                return null;
            }

            return _fields[12];
        }

        internal string GetChannelWidths()
        {
            if (_fields.Count < 14)
            {
                return null;
            }

            return _fields[13];
        }

        internal string GetCorporate()
        {
            if (_fields.Count < 15)
            {
                return null;
            }

            return _fields[14];
        }

        internal string GetCoInt()
        {
            if (_fields.Count < 16)
            {
                return null;
            }

            return _fields[15];
        }
        internal string GetANO()
        {
            if (_fields.Count < 17)
            {
                return null;
            }

            return _fields[16];
        }
        internal string GetHasInternet()
        {
            if (_fields.Count < 18)
            {
                return null;
            }

            return _fields[17];
        }

        internal string GetMLDStatus()
        {
            if (_fields.Count < 19)
            {
                return null;
            }

            return _fields[18];
        }


        /// <summary>
        /// This is the last position any getter reads, so a row needs twenty fields for every
        /// getter to return a value.
        /// </summary>
        internal string GetMLDBSSID()
        {
            if (_fields.Count < 20)
            {
                return null;
            }

            return _fields[19];
        }


        /// <summary>
        /// Arguments go in field-position order, zero through nineteen; since all are strings,
        /// reordering them would still compile but silently shift values.
        /// </summary>
        public Candidate CreateCandidate()
        {
            return new Candidate(
                GetSSID(),
                GetBSSID(),
                GetBAND(),
                GetSCORE(),
                GetLQ(),
                GetCAT(),
                GetAUTO(),
                GetSCANNED(),
                GetLOAD(),
                GetCHANEL(),
                GetClassStr(),
                GetSecurity(),
                GetMUMIMO(),
                GetChannelWidths(),
                GetCorporate(),
                GetCoInt(),
                GetANO(),
                GetHasInternet(),
                GetMLDStatus(),
                GetMLDBSSID()
                );
        }

        /// <summary>
        /// Index n holds the value from the (n+1)th AddField call.
        /// </summary>
        List<string> _fields = new List<string>();
    }
}
