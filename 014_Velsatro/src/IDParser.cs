/*
 * Pulls identity fields out of a delimited text string. SplitRawIntoTracks cuts RawData on '?'
 * into up to three tracks, and ParseAll hands each track to its own parser. Those parsers write
 * private fields that the read-only properties expose, so callers set RawData, split, parse, then
 * read. ParseTrack1 must run before ParseTrack2, because the number format depends on the state
 * code it stores. Each parser swallows any exception, so a malformed track leaves its fields at
 * whatever they held before, including values from an earlier parse.
 */
using System;

namespace Velsatro
{
    public class IDParser
    {
        /// <summary>
        /// Only the track parsers set these, and nothing clears them, so they keep earlier values
        /// when a later parse stops partway.
        /// </summary>
        private string state, city, address, zip, first, middle, last, number;
        private DateTime birth, expires;

        private string _rawData, _track1, _track2, _track3;

        public string RawData
        {
            get
            {
                return _rawData;
            }
            set
            {
                _rawData = value;
            }
        }

        public string Track1
        {
            get
            {
                return _track1;
            }
        }

        public string Track2
        {
            get
            {
                return _track2;
            }
        }

        public string Track3
        {
            get
            {
                return _track3;
            }
        }

        public string Zip
        {
            get
            {
                return zip;
            }
        }

        public DateTime Birthday
        {
            get
            {
                return this.birth;
            }
        }

        public DateTime Expiration
        {
            get
            {
                return this.expires;
            }
        }

        public string State
        {
            get
            {
                return state;
            }
        }

        public string City
        {
            get
            {
                return city;
            }
        }

        public string Address
        {
            get
            {
                return address;
            }
        }

        public string Number
        {
            get
            {
                return number;
            }
        }

        public string First
        {
            get
            {
                return first;
            }
        }

        public string Middle
        {
            get
            {
                return middle;
            }
        }

        public string Last
        {
            get
            {
                return last;
            }
        }

        /// <summary>
        /// Pieces past the third are ignored, and a track with no matching piece keeps its previous
        /// value. RawData must be non-null, or Split throws outside any catch.
        /// </summary>
        public void SplitRawIntoTracks() {
            string[] sTracks = (RawData).Split('?');
            if (sTracks.Length > 0) { _track1 = sTracks[0]; }
            if (sTracks.Length > 1) { _track2 = sTracks[1]; }
            if (sTracks.Length > 2) { _track3 = sTracks[2]; }
        }

        public void ParseAll()
        {
            // Uses the tracks stored by SplitRawIntoTracks. Before that call they are null, and
            // each parser then fails silently.
            ParseAll(_track1, _track2, _track3);
        }

        public void ParseAll(string sTrack1, string sTrack2, string sTrack3)
        {
            // Order matters here: ParseTrack2 reads the state that ParseTrack1 sets.
            ParseTrack1(sTrack1);
            ParseTrack2(sTrack2);
            ParseTrack3(sTrack3);
        }
        public void ParseTrack1(string sTrack1)
        {
            try
            {
                // Adding a missing '%' keeps the state at indexes 1-2 and the fields from index 3,
                // whether or not the track began with it. An empty track throws here and is
                // swallowed.
                if (sTrack1.Substring(0, 1) != "%")
                {
                    sTrack1 = ("%" + sTrack1);
                }

                string names = "";
                state = sTrack1.Substring(1, 2);
                char[] delim;
                string[] split;

                delim = new char[] { '^' };
                split = sTrack1.Substring(3).Split(delim);

                bool change = false;

                // If the first '^' field is longer than 13 characters, its first 13 are the city
                // and the rest are the names, and the next field is the address. Otherwise city,
                // names and address are fields 0, 1 and 2. For example,
                // 'CASACRAMENTO^SMITH$ANN$M^1 MAIN ST' gives state CA, city SACRAMENTO, names
                // SMITH$ANN$M and address 1 MAIN ST.
                for (int i = 0; i < split.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            if (split[i].Length > 13)
                            {
                                city = split[i].Substring(0, 13);
                                names = split[i].Substring(13);
                                change = true;
                            }
                            else
                            {
                                city = split[i];
                            }
                            break;
                        case 1:
                            if (change == true)
                            {
                                address = split[i];
                            }
                            else
                            {
                                names = split[i];
                            }
                            break;
                        case 2:
                            if (change == false)
                            {
                                address = split[i];
                            }
                            break;
                    }
                }

                delim = new Char[] { '$' };
                // Names are last, first and middle separated by '$'. Extra parts are ignored, and
                // missing ones leave those fields unchanged.
                split = names.Split(delim);

                for (int i = 0; i < split.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            last = split[i];
                            break;
                        case 1:
                            first = split[i];
                            break;
                        case 2:
                            middle = split[i];
                            break;
                    }
                }
            }
            catch { }
        }

        public void ParseTrack2(string sTrack2)
        {
            try
            {
                // As in ParseTrack1, a missing ';' is added so that the fixed offset below works
                // either way.
                if (sTrack2.Substring(0, 1) != ";")
                {
                    sTrack2 = (";" + sTrack2);
                }

                string expiry;
                char[] delim;
                string[] split;

                delim = new char[] { '=' };
                // Drops the ';' and the next six characters, then splits on '='. Field 0 is the
                // number and field 1 holds the dates.
                split = sTrack2.Substring(7).Split(delim);

                for (int i = 0; i < split.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            if (state == "CA")
                            {
                                // For CA, the first two digits become a letter counting from A =
                                // 1, so '051234567' gives 'E1234567'.
                                number = Convert.ToChar(Convert.ToInt16(split[i].Substring(0, 2)) + Convert.ToInt16('A') - 1).ToString();
                                number += (split[i].Substring(2));
                            }
                            else
                            {
                                number = split[i];
                            }
                            break;
                        case 1:
                            expiry = split[i].Substring(0, 4);
                            // Characters 4 to 11 are read as year, month and day, so a field
                            // ending in '19850302' gives 2 March 1985. An invalid date throws and
                            // leaves both birth and expires unchanged.
                            birth = DateTime.SpecifyKind(new DateTime(
                                    Convert.ToInt16(split[i].Substring(4, 4)),
                                    Convert.ToInt16(split[i].Substring(8, 2)),
                                    Convert.ToInt16(split[i].Substring(10, 2))), DateTimeKind.Local);
                            // Expiry takes its year from the first two digits of this field,
                            // prefixed with "20", and its month and day from the birth date. So
                            // "2505" with birth 1980-07-14 gives 2025-07-14, and the expiry always
                            // falls on the birthday, or on 28 February when the birthday is
                            // 29 February and the expiry year is not a leap year.
                            expires = DateTime.SpecifyKind(new DateTime(
                                    Convert.ToInt16("20" + expiry.Substring(0, 2)),
                                    birth.Month,
                                    Math.Min(birth.Day, DateTime.DaysInMonth(Convert.ToInt16("20" + expiry.Substring(0, 2)), birth.Month))), DateTimeKind.Local);
                            break;
                    }
                }
            }
            catch { }
        }

        public void ParseTrack3(string sTrack3)
        {
            try
            {
                // Without a leading '%', the 11 characters from index 2 are taken, and with it,
                // from index 3, so both forms skip the same two characters. A shorter track throws
                // and leaves zip unchanged.
                if (sTrack3.Substring(0, 1) != "%")
                {
                    zip = sTrack3.Substring(2, 11);
                }
                else
                {
                    zip = sTrack3.Substring(3, 11);
                }
            }
            catch { }
        }
    }
}
