/*
 * Extends a two-level keyed table of doubles with arithmetic. It can merge other tables by adding
 * values at matching key pairs, total the values per first-level key, per second-level key and
 * overall, map every value through a function into a new table, and render a text grid. Add is the
 * building block: Copy and the static Sum both start from an empty instance and add into it, so
 * their inputs are not modified. ToTable calls the three summing methods and lays out one row per
 * second-level key and one column per first-level key, plus a total column and a total row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    // numeric value
    public class NumericTwoLevelDictionary<TLevel1, TLevel2> : ElementCounting.TwoLevelDictionary<TLevel1, TLevel2, double>
    {
        /// <summary>
        /// Per-value transform used by Apply. It receives each stored value and returns the value
        /// to store in the new table.
        /// </summary>
        public delegate double ValueFunction(double value);

        public void Add(NumericTwoLevelDictionary<TLevel1, TLevel2> a)
        {
            foreach (var dr in a._data)
            {
                foreach (var v in dr.Value)
                {
                    double cv = 0.0;
                    // cv is added to a's value, so a pair held by both tables ends up as their
                    // sum. For example, 2.5 here and 1.5 in a give 4.
                    TryGetValue(dr.Key,v.Key, out cv);
                    Set(dr.Key, v.Key, cv + v.Value);
                }
            }
        }

        // sum up everything per level-1

        public Dictionary<TLevel1, double> SumPerLevel1()
        {
            // Every first-level key gets an entry, even one whose inner entries are empty, which
            // yields 0.
            Dictionary<TLevel1, double> t = new Dictionary<TLevel1, double>();

            
            foreach (var dr in _data)
            {
                double dSum = 0.0;
                foreach (var v in dr.Value)
                {
                    dSum = dSum + v.Value;
                }
                t[dr.Key] = dSum;
            }
            return t;
        }

        // sum up everything per level-2

        public Dictionary<TLevel2, double> SumPerLevel2()
        {
            Dictionary<TLevel2, double> t = new Dictionary<TLevel2, double>();


            foreach (var dr in _data)
            {
                
                foreach (var v in dr.Value)
                {
                    double old_value = 0.0;
                    // The same second-level key can occur under several first-level keys, so
                    // values accumulate across them. A key not yet in t starts from 0.
                    t.TryGetValue(v.Key, out old_value);
                    t[v.Key] = old_value + v.Value;
                }
            }
            return t;
        }

        // sum up everything

        public double SumAll()
        {
            // An empty table returns 0.
            double abAll = 0.0;


            foreach (var dr in _data)
            {
                foreach (var v in dr.Value)
                {
                    abAll = abAll + v.Value;
                }
            }
            return abAll;
        }

        public NumericTwoLevelDictionary<TLevel1, TLevel2> Copy()
        {
            // make copy
            NumericTwoLevelDictionary<TLevel1, TLevel2> c = new NumericTwoLevelDictionary<TLevel1, TLevel2>();
            // Adding into an empty instance stores every pair of this table with its own value.
            c.Add(this);
            return c;
        }

        // apply method (copy values) to make a new job

        public NumericTwoLevelDictionary<TLevel1,TLevel2> Apply(ValueFunction f)
        {
            NumericTwoLevelDictionary<TLevel1,TLevel2> job = new NumericTwoLevelDictionary<TLevel1, TLevel2>();

            foreach (var l1 in _data)
            {
                foreach (var l2 in l1.Value)
                {
                    // Only existing pairs are mapped, so the result has exactly this table's keys
                    // and this table is left unchanged.
                    job.Set(l1.Key, l2.Key, f(l2.Value));

                }
            }
            return job;
        }

        // add all results

        static public NumericTwoLevelDictionary<TLevel1, TLevel2> Sum(List<NumericTwoLevelDictionary<TLevel1, TLevel2>> r)
        {

            NumericTwoLevelDictionary<TLevel1, TLevel2> d = new NumericTwoLevelDictionary<TLevel1, TLevel2>();

            // add to first (add repeatedly)
            foreach (NumericTwoLevelDictionary<TLevel1, TLevel2> b in r)
            {
                // Repeated Add sums a pair that occurs in several inputs over all of them. An
                // empty list yields an empty table.
                d.Add(b);
            }
            return d;

        }

        public string ToTable()
        {
            StringBuilder msg1 = new StringBuilder();

            double value;
            string s;

            // Keys and totals are fetched once up front, so every row and the final line reuse
            // them.
            List<TLevel1> list_of_level_1 = GetKeysLevel1;
            List<TLevel2> list_of_level_2 = GetAllKeysLevel2();
            Dictionary<TLevel1, double> dictLoadsPerLevel1 = SumPerLevel1();
            Dictionary<TLevel2, double> dictLoadsPerLevel2 = SumPerLevel2();

            // load per level-1
            msg1.Append(string.Empty.PadRight(25));
            // The header starts with a 25-character gap above the row labels, then puts each
            // first-level key in a 12-character column, then adds the total-column label from the
            // string lookup.
            for (int i = 0; i < list_of_level_1.Count; i++)
            {
                msg1.Append(list_of_level_1[i].ToString().PadRight(12));
            }
            msg1.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205462).PadRight(10));            
            msg1.AppendLine();            

            for (int j = 0; j < list_of_level_2.Count; j++)
            {
                
                // make  line
                msg1.Append(list_of_level_2[j].ToString().PadRight(25));
                for (int i = 0; i < list_of_level_1.Count; i++)
                {
                    // A value of 0 is printed as blank padding rather than as a number. Non-zero
                    // values use the format string from the lookup.
                    TryGetValue(list_of_level_1[i],list_of_level_2[j], out value);
                    s = (value == 0) ? string.Empty : value.ToString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(216376));
                    msg1.Append(s.PadRight(12));
                }
                
                // total
                s = (dictLoadsPerLevel2.TryGetValue(list_of_level_2[j], out value)) ? (value == 0) ? string.Empty : value.ToString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(216376)) : string.Empty;
                // The row total comes from SumPerLevel2. A key missing from that map, or summing
                // to 0, prints blank.
                msg1.Append(s.PadRight(12));
                msg1.AppendLine();
            }            

            // make sum-per level-1 value and append
            msg1.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205462).PadRight(25));
            // The bottom row holds the per-first-level-key totals and uses the same 12-character
            // width, so they line up under the header columns.
            for (int i = 0; i < list_of_level_1.Count; i++)
            {
                value = 0.0;
                dictLoadsPerLevel1.TryGetValue(list_of_level_1[i], out value);
                s = (value == 0) ? string.Empty : value.ToString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(216376));
                msg1.Append(s.PadRight(12));
            }


            // total value
            value = SumAll();
            // The grand total goes in the last column, beneath the row totals.
            s = (value == 0) ? string.Empty : value.ToString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(216376));
            msg1.Append(s.PadRight(12));
            msg1.AppendLine();


            // make separate line
            msg1.AppendLine(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(216394));
            
            return msg1.ToString();

        }
    }
}
