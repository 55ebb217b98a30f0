/*
 * Wraps a Revit family type and works out, on demand, which catalogue data describes it: its
 * symbol definition, its class and property definitions, and either a product code record or a
 * light fixture record. Each property computes its value on first read and keeps it in a backing
 * field, and many of them build on one another. For example, ArticleBy reads
 * HasPropertyArticleCode, which reads the property definitions, which read the class definition.
 * When DocumentCaches is supplied, lookups go through it; otherwise they use session-wide caches
 * or managers keyed by the document's project id. ClearCache resets most of these fields so later
 * reads look the data up again.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections.Generic;
using System.Linq;

using Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;

using Melvemex.Shared.General.TransferLayer.DictionarySystem;

using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;

using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem;
using JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG = Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions;


using static Melvemex.Shared.General.TransferLayer.DictionaryDefinitions.PropertyDefinitions.EN;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	/// <summary>
	/// Null backing fields mean "not yet computed", so a lookup that returns null is repeated on
	/// every read rather than stored.
	/// </summary>
	public class ScElFamilySymbol
	{
		private readonly FamilySymbol _familySymbol;

		public FamilySymbol FamilySymbol => _familySymbol;

		private ScElDocumentContext _scElDocument = null;

		/// <summary>
		/// Built from the family type's own document on first read unless a constructor supplied
		/// one.
		/// </summary>
		public ScElDocumentContext ScElDocument => _scElDocument != null ? _scElDocument : _scElDocument = new ScElDocumentContext(FamilySymbol.Document);

		/// <summary>
		/// Optional. Every lookup below checks it for null and picks its fallback source on that
		/// basis.
		/// </summary>
		DocumentCaches _databaseTablesCaches;

		internal DocumentCaches DatabaseTablesCaches => _databaseTablesCaches;

		private DTOELSymbol _dtoElSymbol = null;
		public DTOELSymbol DtoElSymbol
		{
			get
			{
				if(_dtoElSymbol is null)
				{
					// The symbol id comes from JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG and is the
					// name key into the symbol definition cache.
					string symbolDefinitionId = JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.GetSymbolId(_familySymbol);
					_dtoElSymbol =
						DatabaseTablesCaches is not null
						? DatabaseTablesCaches.SymbolDefinitionCache.GetByName(symbolDefinitionId)
						: SessionCacheAccess.Instance.SymbolDefinitionCache.GetByName(symbolDefinitionId);
				}

				return _dtoElSymbol;
			}
		}

		private ArticleBy _articleBy = ArticleBy.Undefined;
		public ArticleBy ArticleBy
		{
			get
			{
				// Undefined is both the unset marker and a possible result, so a type with neither
				// property runs this check again on each read.
				if (_articleBy == ArticleBy.Undefined)
				{
					// Article code takes precedence: a class that defines both properties is
					// treated as ArticleCode.
					_articleBy =
						HasPropertyArticleCode
						? ArticleBy.ArticleCode
						: HasPropertyLightFixtureCode
						? ArticleBy.LightFixtureCode
						: ArticleBy.Undefined;
				}

				return _articleBy;
			}
		}

		private string _propertyNameArticleBy = null;
		public string PropertyNameArticleBy
		{
			get
			{
				if (_propertyNameArticleBy is null)
				{
					// Gives the property name that matches ArticleBy, or null when ArticleBy is
					// Undefined; in that case the check repeats on every read.
					_propertyNameArticleBy =
						(ArticleBy == ArticleBy.ArticleCode)
						? c_ArticleCode
						: (ArticleBy == ArticleBy.LightFixtureCode)
							? c_LightFixtureCode
							: null;
				}

				return _propertyNameArticleBy;
			}
		}

		private DTOClassDefinition _dtoClassDefinition = null;
		public DTOClassDefinition DtoClassDefinition
		{
			get
			{
				if (_dtoClassDefinition is null)
				{
					// The class definition is chosen by the family type's category.
					_dtoClassDefinition = DictionaryServiceAccess.Instance.GetClassDefinition(FamilySymbol.GetCategory());
				}

				return _dtoClassDefinition;
			}
		}

		private List<DTOPropertyDefinition> _lstDtoPropertyDefinitions = null;
		private List<DTOPropertyDefinition> LstDtoPropertyDefinitions
		{
			get
			{
				if (_lstDtoPropertyDefinitions is null)
				{
					// These definitions back all three HasProperty checks below, so they are
					// fetched once and shared.
					_lstDtoPropertyDefinitions = DictionaryServiceAccess.Instance.GetPropertyDefinitions(DtoClassDefinition);
				}

				return _lstDtoPropertyDefinitions;
			}
		}

		private bool? _hasPropertyArticleCode = null;
		public bool HasPropertyArticleCode
		{
			get
			{
				if (!_hasPropertyArticleCode.HasValue)
				{
					// An exact, case-sensitive name match against the class's property
					// definitions.
					_hasPropertyArticleCode = LstDtoPropertyDefinitions.Any(item => string.Equals(item.Name, c_ArticleCode, StringComparison.Ordinal));
				}

				return (bool)_hasPropertyArticleCode;
			}
		}

		private bool? _hasPropertyLightFixtureCode = null;
		public bool HasPropertyLightFixtureCode
		{
			get
			{
				if (!_hasPropertyLightFixtureCode.HasValue)
				{
					_hasPropertyLightFixtureCode = LstDtoPropertyDefinitions.Any(item => string.Equals(item.Name, c_LightFixtureCode, StringComparison.Ordinal));
				}

				return (bool)_hasPropertyLightFixtureCode;
			}
		}

		private bool? _hasPropertyPowerCode = null;
		public bool HasPropertyPowerCode
		{
			get
			{
				if (!_hasPropertyPowerCode.HasValue)
				{
					// Despite the name, this checks for the light fixture power property.
					_hasPropertyPowerCode = LstDtoPropertyDefinitions.Any(item => string.Equals(item.Name, c_LightFixturePower, StringComparison.Ordinal));
				}

				return (bool)_hasPropertyPowerCode;
			}
		}

		private string _productCode = null;
		public string ProductCode
		{
			get
			{
				if (_productCode is null)
				{
					// Empty, not null, when the class has no article code property, so the value
					// is cached and DtoProductCode skips the lookup.
					_productCode = HasPropertyArticleCode ? ProductCodeOrLightFixtureCode : string.Empty;
				}

				return _productCode;
			}
		}

		private string _lightFixtureCode = null;
		public string LightFixtureCode
		{
			get
			{
				if (_lightFixtureCode is null)
				{
					// Both this and ProductCode come from the same derived code, so they can hold
					// the same text when a class defines both properties.
					_lightFixtureCode = HasPropertyLightFixtureCode ? ProductCodeOrLightFixtureCode : string.Empty;
				}

				return _lightFixtureCode;
			}
		}

		private DTOLightFixtureDefinition _dtoLightFixtureDefinition = null;
		public DTOLightFixtureDefinition DtoLightFixtureDefinition
		{
			get
			{
				if (_dtoLightFixtureDefinition is null)
				{
					string lightFixtureCode = LightFixtureCode;
					// The empty string set by LightFixtureCode means no lookup, and the definition
					// stays null.
					if (!string.IsNullOrEmpty(lightFixtureCode))
					{
						// The cached path looks up by code alone; the fallback also narrows by the
						// document's project id.
						_dtoLightFixtureDefinition =
							DatabaseTablesCaches is not null
							? DatabaseTablesCaches.DalvadorProjectDependendDatabaseTablesCaches.LightFixtureDefinitionCache.GetByCode(lightFixtureCode)
							: new BLLightFixtureDefinitionManager().GetByCodeAndFileId(lightFixtureCode, ScElDocument.FolderSystemDataByRevitDocument.ProjectId);
					}
				}
				return _dtoLightFixtureDefinition;
			}
		}

		private DTOProductCode _dtoProductCode = null;
		public DTOProductCode DtoProductCode
		{
			get
			{
				if (_dtoProductCode is null)
				{
					string productCode = ProductCode;

					if (!string.IsNullOrEmpty(productCode))
					{
						// Product records are keyed by symbol id as well as code, so one code can
						// resolve differently for different symbols.
						string symbolDefinitionId = JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.GetSymbolId(FamilySymbol);
						_dtoProductCode =
							DatabaseTablesCaches is not null
							? DatabaseTablesCaches.DalvadorProjectDependendDatabaseTablesCaches.ProductDefinitionCache.GetDTOProductCode(symbolDefinitionId, productCode)
							: new BLProductCodeManager().GetByCodeFileIdAndSymbolId(productCode, ScElDocument.FolderSystemDataByRevitDocument.ProjectId, symbolDefinitionId);
					}
				}
				return _dtoProductCode;
			}
		}

		private string _productCodeOrLightFixtureCode = null;
		public string ProductCodeOrLightFixtureCode
		{
			get
			{
				if (_productCodeOrLightFixtureCode is null)
				{
					// The code is taken from the type name. If the name parses as a mounting type,
					// the code is replaced by that mounting type's form in the project's output
					// language; otherwise the raw name is used.
					if (HasPropertyArticleCode || HasPropertyLightFixtureCode)
					{
						string s = FamilySymbol.Name;
						MountingType mountingType = MountingType.GetByTypeName(s);
						_productCodeOrLightFixtureCode =
							mountingType is not null
							? mountingType.AsProductLightFixtureCodeInElectroSymbol(ScElDocumentContextCache.Instance.Get(FamilySymbol.Document).FolderSystemDataByRevitDocument.OutputLanguage)
							: s;
					}
					else
					{
						_productCodeOrLightFixtureCode = string.Empty;
					}
				}

				return _productCodeOrLightFixtureCode;
			}
		}

		private bool? _hasDtoProductCodeOrLightFixtureDefinition = null;
		public bool HasDtoProductCodeOrLightFixtureDefinition
		{
			get
			{
				if (!_hasDtoProductCodeOrLightFixtureDefinition.HasValue)
				{
					// Only the record that matches ArticleBy counts, so a product record is
					// ignored for a LightFixtureCode type.
					_hasDtoProductCodeOrLightFixtureDefinition =
						ArticleBy == ArticleBy.ArticleCode
						? DtoProductCode is not null
						: ArticleBy == ArticleBy.LightFixtureCode
							? DtoLightFixtureDefinition is not null
							: false;
				}

				return (bool)_hasDtoProductCodeOrLightFixtureDefinition;
			}
		}

		private string _familyRepresentation3D = null;
		public string FamilyRepresentation3DFromProductCodeOrLightFixtureDefinition
		{
			get
			{
				if (_familyRepresentation3D is null)
				{
					// Stays null when ArticleBy is Undefined or the matching record is missing.
					if (ArticleBy == ArticleBy.ArticleCode)
					{
						_familyRepresentation3D = DtoProductCode?.FamilyRepresentation3d;
					}
					else if (ArticleBy == ArticleBy.LightFixtureCode)
					{
						_familyRepresentation3D = DtoLightFixtureDefinition?.FamilyRepresentation3d;
					}
				}

				return _familyRepresentation3D;
			}
		}

		private string _familyType3D = null;
		public string FamilyType3DFromProductCodeOrLightFixtureDefinition
		{
			get
			{
				if (_familyType3D is null)
				{
					if (ArticleBy == ArticleBy.ArticleCode)
					{
						_familyType3D = DtoProductCode?.FamilyType3d;
					}
					else if (ArticleBy == ArticleBy.LightFixtureCode)
					{
						_familyType3D = DtoLightFixtureDefinition?.FamilyType3d;
					}
				}

				return _familyType3D;
			}
		}

		private MountingType _mountingFromProductCodeOrLightFixtureDefinition = null;
		public MountingType MountingFromProductCodeOrLightFixtureDefinition
		{
			get
			{
				if (_mountingFromProductCodeOrLightFixtureDefinition is null)
				{
					if (ArticleBy == ArticleBy.ArticleCode)
					{
						// The mounting stored on the matched record is mapped to a MountingType.
						_mountingFromProductCodeOrLightFixtureDefinition = DtoProductCode is not null ? MountingType.GetByEMountingType(DtoProductCode.Mounting) : null;
					}
					else if (ArticleBy == ArticleBy.LightFixtureCode)
					{
						_mountingFromProductCodeOrLightFixtureDefinition = DtoLightFixtureDefinition is not null ? MountingType.GetByEMountingType(DtoLightFixtureDefinition.Mounting) : null;
					}
				}

				return _mountingFromProductCodeOrLightFixtureDefinition;
			}
		}

		private MountingType _mountingTypeFromName = null;
		public MountingType MountingTypeFromName
		{
			get
			{
				if (_mountingTypeFromName is null)
				{
					_mountingTypeFromName = MountingType.GetByTypeName(FamilySymbol.Name);
				}

				return _mountingTypeFromName;
			}
		}

		private MountingType _mountingType = null;
		public MountingType MountingType
		{
			get
			{
				if (_mountingType is null)
				{
					// The catalogue record's mounting wins, and the value parsed from the type
					// name is only a fallback.
					_mountingType = MountingFromProductCodeOrLightFixtureDefinition;

					if (_mountingType is null)
					{
						_mountingType = MountingTypeFromName;
					}
				}

				return _mountingType;
			}
		}

		/// <summary>
		/// Without DocumentCaches, all lookups use the session cache or the managers with the
		/// project id.
		/// </summary>
		public ScElFamilySymbol(FamilySymbol familySymbol)
		{
			_familySymbol = familySymbol;
		}

		public ScElFamilySymbol(FamilySymbol familySymbol, ScElDocumentContext scElDocument)
		{
			_familySymbol = familySymbol;
			_scElDocument = scElDocument;
		}

		public ScElFamilySymbol(FamilySymbol familySymbol, DocumentCaches databaseTablesCaches)
		{
			_familySymbol = familySymbol;
			_databaseTablesCaches = databaseTablesCaches;
		}

		/// <summary>
		/// Supplying both avoids building a new document context and uses the shared table caches.
		/// </summary>
		public ScElFamilySymbol(FamilySymbol familySymbol, DocumentCaches databaseTablesCaches, ScElDocumentContext scElDocument)
		{
			_familySymbol = familySymbol;
			_databaseTablesCaches = databaseTablesCaches;
			_scElDocument = scElDocument;
		}

		/// <summary>
		/// Returns null unless the class has the light fixture code property and a matching
		/// definition was found. A product code record never supplies power.
		/// </summary>
		public double? GetPower()
		{
			double? power = null;
			if (HasPropertyLightFixtureCode)
			{
				DTOLightFixtureDefinition dtoLightFixtureDefinition = DtoLightFixtureDefinition;
				if (dtoLightFixtureDefinition is not null)
				{
					power = dtoLightFixtureDefinition.Power;
				}
			}

			return power;
		}

		/// <summary>
		/// The document context is cleared too, so one passed to a constructor is replaced by a new
		/// one built from FamilySymbol.Document on next read. DatabaseTablesCaches is kept.
		/// </summary>
		public void ClearCache()
		{
			_scElDocument = null;
			_dtoElSymbol = null;
			_articleBy = ArticleBy.Undefined;
			_propertyNameArticleBy = null;
			_dtoClassDefinition = null;
			_lstDtoPropertyDefinitions = null;
			_hasPropertyArticleCode = null;
			_hasPropertyLightFixtureCode = null;
			_hasPropertyPowerCode = null;
			_hasDtoProductCodeOrLightFixtureDefinition = null;
			_productCode = null;
			_productCodeOrLightFixtureCode = null;
			_lightFixtureCode = null;
			_dtoLightFixtureDefinition = null;
			_dtoProductCode = null;
		}

		/// <summary>
		/// With no symbol definition the result is DrawingScale.
		/// </summary>
		public ScaleType GetScaleType()
        {
			ScaleType scaleType = ScaleType.DrawingScale;

			if (DtoElSymbol is not null)
			{
				// The class name of the symbol's class definition is what the fluorescent test
				// below checks.
				string symbolId = DictionaryClassNames.Instance.GetClassName(DtoElSymbol.DTOClassDefinitionReference.Id);

				// A fixed scale on the definition takes precedence over the fluorescent class
				// check.
				if(DtoElSymbol.ScaleType == EScaleType.FixedScale)
                {
					scaleType = ScaleType.FixedScale;
				}
				else if (DictionaryNames.SymbolTypes.IsFluorescent(symbolId))
                {
					scaleType = ScaleType.Fluorescent;
				}
			}

			return scaleType;
		}

		/// <summary>
		/// True for FixedScale and Fluorescent.
		/// </summary>
		public bool HasOwnScale() => GetScaleType() != ScaleType.DrawingScale;

		/// <summary>
		/// For a view with scale 50, DrawingScale gives (50, 50, 50). FixedScale gives (1, 1, 1)
		/// regardless of the view. Fluorescent gives (1, 100, 1), stretching only the Y axis.
		/// </summary>
		public XYZ GetScale(View view)
        {
			ScaleType scaleType = GetScaleType();

			switch (scaleType)
            {
				case ScaleType.Fluorescent:
					return new XYZ(1.0, 100.0, 1.0);

				case ScaleType.DrawingScale:
					return new XYZ(view.Scale, view.Scale, view.Scale);

				case ScaleType.FixedScale:
					return new XYZ(1.0, 1.0, 1.0);

				// Any other value is treated the same as DrawingScale.
				default:
					return new XYZ(view.Scale, view.Scale, view.Scale);
			}
		}
	}
}
