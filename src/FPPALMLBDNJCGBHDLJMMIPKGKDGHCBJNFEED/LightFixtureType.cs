/*
 * Works out the Revit family type name for a light fixture from its product code. FamilyTypeName
 * first reads MountingType, which looks up a mounting type by the product code in the document
 * context's output language. When that lookup returns nothing, the product code itself is used,
 * with reserved characters replaced by underscores. Both values are computed on first read, so
 * documentContext must be usable at that point.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public class LightFixtureType
	{
		private ScElDocumentContext documentContext;
		private string productLightFixtureCode;
		private Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType mountingType;
		private string familyTypeName;

		public string ProductLightFixtureCode
		{
			get
			{
				return productLightFixtureCode;
			}
		}

		public Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType MountingType
		{
			get
			{
				// A null lookup result is not cached, so the lookup runs again on each read until
				// it finds a mounting type.
				if (mountingType == null)
				{
					mountingType = Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType.GetByProductLightFixtureCodeInElectroSymbol(documentContext.FolderSystemDataByRevitDocument.OutputLanguage, productLightFixtureCode ?? string.Empty);
				}
				return mountingType;
			}
		}

		public string FamilyTypeName
		{
			get
			{
				if (familyTypeName == null)
				{
					// Cached even when it comes from the sanitized code, so a mounting type found
					// on a later read does not change this name.
					familyTypeName = ((MountingType != null) ? MountingType.AsTypeName : SanitizeTypeName(productLightFixtureCode));
				}
				return familyTypeName;
			}
		}

		public LightFixtureType(ScElDocumentContext documentContext, string productLightFixtureCode)
		{
			{
				this.documentContext = documentContext;
				this.productLightFixtureCode = productLightFixtureCode;
			}
		}

		private string SanitizeTypeName(string name)
		{
			LightFixtureType.CharReplacer replacer = new LightFixtureType.CharReplacer();
			replacer.invalidChars = new HashSet<char>
			{
				'\\',
				':',
				'{',
				'}',
				'[',
				']',
				'|',
				';',
				'<',
				'>',
				'?',
				'`',
				'~'
			};
			// Each character in the set becomes '_' and all others pass through. For example,
			// "A:B|1" becomes "A_B_1", and a null name gives an empty string.
			return new string((name ?? string.Empty).Select(new Func<char, char>(replacer.Replace)).ToArray<char>());
		}

		private sealed class CharReplacer
		{
			public HashSet<char> invalidChars;

			internal char Replace(char item)
			{
				if (!invalidChars.Contains(item))
				{
					return item;
				}
				return '_';
			}
		}
	}

}
