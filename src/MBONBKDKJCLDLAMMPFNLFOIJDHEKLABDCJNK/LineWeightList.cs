/*
 * Builds a single shared, ordered list of line weight entries and maps between list positions and
 * weight values. The instance is created on first access to Instance. Its list starts with two
 * captioned entries for -100 and -3, followed by a plain entry for each CadLineWeight value.
 * GetWeight goes from an index to a weight, and FindItem and IndexOf go from a weight to the first
 * entry holding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class LineWeightList
	{
		/// <summary>
		/// Created lazily by Instance on the first read and kept for the rest of the process.
		/// </summary>
		private static LineWeightList instance;

		private List<LineWeightItem> items;

		public static LineWeightList Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LineWeightList();
				}
				return instance;
			}
		}

		private LineWeightList()
		{
			Initialize();
		}

		private void Initialize()
		{
			// Enum.GetValues orders values by unsigned magnitude, so 0 through 211 come first and
			// -100 and -3 come last. As a result -100 and -3 appear twice: as captioned entries at
			// indices 0 and 1 and again as plain entries at the end.
			items = new List<LineWeightItem>(Enum.GetValues(typeof(CadLineWeight)).Length)
			{
				new LabeledLineWeightItem(-100, CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500389)),
				new LabeledLineWeightItem(-3, CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500390))
			};
			foreach (int num in Enum.GetValues(typeof(CadLineWeight)))
			{
				items.Add(new LineWeightItem(num));
			}
		}

		internal List<LineWeightItem> Items
		{
			get
			{
				return items;
			}
		}

		public int GetWeight(int index)
		{
			// The index is checked against -1 and items.Count before the list is read.
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.Greater(-1, index);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.Less(items.Count, index);
			return items[index].Weight;
		}

		public LineWeightItem FindItem(int weight)
		{
			// The smallest CadLineWeight is -100, so the weight is checked against that bound. The
			// method returns null when no entry holds the weight.
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.GreaterOrEqual((int)Enumerable.Min<CadLineWeight>(Enumerable.Cast<CadLineWeight>(Enum.GetValues(typeof(CadLineWeight)))), weight);
			LineWeightItem result = null;
			foreach (LineWeightItem item in items)
			{
				// Boxed ints compare by value. Because the loop stops at the first hit, -100 and
				// -3 resolve to the captioned entries near the top, not the plain ones at the end.
				if (object.Equals(item.Weight, weight))
				{
					result = item;
					break;
				}
			}
			return result;
		}

		public int IndexOf(int weight)
		{
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.GreaterOrEqual((int)Enumerable.Min<CadLineWeight>(Enumerable.Cast<CadLineWeight>(Enum.GetValues(typeof(CadLineWeight)))), weight);
			// Gives -1 when the weight is absent. Because the first match wins, IndexOf(-100)
			// returns 0.
			int result = -1;
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i].Weight == weight)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		private enum CadLineWeight
		{
			kLnWt000,
			kLnWt005 = 5,
			kLnWt009 = 9,
			kLnWt013 = 13,
			kLnWt015 = 15,
			kLnWt018 = 18,
			kLnWt020 = 20,
			kLnWt025 = 25,
			kLnWt030 = 30,
			kLnWt035 = 35,
			kLnWt040 = 40,
			kLnWt050 = 50,
			kLnWt053 = 53,
			kLnWt060 = 60,
			kLnWt070 = 70,
			kLnWt080 = 80,
			kLnWt090 = 90,
			kLnWt100 = 100,
			kLnWt106 = 106,
			kLnWt120 = 120,
			kLnWt140 = 140,
			kLnWt158 = 158,
			kLnWt200 = 200,
			kLnWt211 = 211,
			kLnWtByLwDefault = -3,
			kLnWtNotSet = -100
		}
	}
}
