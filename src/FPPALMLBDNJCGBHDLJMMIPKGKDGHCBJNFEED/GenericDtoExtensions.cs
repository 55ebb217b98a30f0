/*
 * Extension methods read and write named properties of a GenericDTO and walk the DTO references it
 * holds. Each accessor resolves a property name, either DictionaryNames.PropertyNames.DESCRIPTION
 * or a name that CALVARA produces from a number. It then goes through the DTO's get_Values,
 * set_Values or get_IndexOf, and an absent name shows up as index -1 or a null value. Child DTOs
 * are found by filtering property definitions to DTO-typed ones and unwrapping each
 * SoftDTOReference in their reference collections. TrySetValue and TryGetValue fall back to those
 * children when the parent lacks a property, and the position helpers map two numeric properties
 * to a Revit XYZ with Z fixed at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RvtCSBasic.General;
using Autodesk.Revit.DB;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;

/// <summary>
/// Holds no fields, so every method works only on the DTO passed in and on what that DTO
/// references.
/// </summary>
public static class GenericDtoExtensions
{
    /// <summary>
    /// Builds the list in index order from 0 to PropertyCount-1, so a definition's position in the
    /// result equals the index that get_Values and get_IndexOf use. A DTO with no properties yields
    /// an empty list, and the child and partition helpers start from this list.
    /// </summary>
    public static List<DTOPropertyDefinition> GetPropertyDefinitions(this GenericDTO dto)
    {
        List<DTOPropertyDefinition> definitions = new List<DTOPropertyDefinition>();
        for (var i = 0; i < dto.PropertyCount; i++)
        {
            definitions.Add(dto.GetPropertyDefinition(i));
        }
        return definitions;
    }

    public static List<GenericDTO> GetChildDtos(this GenericDTO dto)
    {
        // Only definitions with DataType DTO are passed on, so scalar properties never reach the
        // cast to DTOReferenceCollection.
        return GetChildDtos(dto.GetPropertyDefinitions().Where(item => item.DataType == EDataType.DTO).ToList(), dto);
    }

    /// <summary>
    /// Shared by GetChildDtos, PartitionChildDtos and GetReferencedDtos198946. For each given
    /// definition in turn, it reads the value by name and appends the DTO behind every reference in
    /// it. Example: two reference properties, one holding 2 references and one null, yield 2
    /// children.
    /// </summary>
    private static List<GenericDTO> GetChildDtos(List<DTOPropertyDefinition> definitions,
                                                 GenericDTO                  dto)
    {
        List<GenericDTO> children = new List<GenericDTO>();
        foreach (DTOPropertyDefinition definition in definitions)
        {
            var  value             = dto.get_Values(definition.Name);
            // A null value is skipped, so an unset reference property contributes no children
            // instead of being cast.
            if (value is not null)
            {
                DTOReferenceCollection references = (DTOReferenceCollection)value;
                for (var index = 0; index < references.Count; index++)
                {
                    SoftDTOReference reference =
                        references[index] as SoftDTOReference;
                    // Results follow definition order first and reference order second, and
                    // duplicates are kept, so a DTO referenced twice appears twice.
                    children.Add(reference.DTOInstance as GenericDTO);
                }
            }
        }
        return children;
    }

    public static PartitionResult<GenericDTO> PartitionChildDtos(this GenericDTO dto,
                                                                                        Func<DTOPropertyDefinition, bool> predicate)
    {
        // The predicate only ever sees definitions whose DataType is DTO, because the filter runs
        // before the split.
        PartitionResult<DTOPropertyDefinition> partition                                                                       = IEnumerableExtensions.Partition(dto.GetPropertyDefinitions()
                                                                                                                                             .Where(item => item.DataType == EDataType.DTO),
                                                                                                                                             predicate);
        // Children from definitions that matched the predicate go in the first constructor
        // argument and the rest in the second. Both sides use the same reference unwrapping as
        // GetChildDtos.
        return new PartitionResult<GenericDTO>(GetChildDtos(partition.True.ToList(),  dto),
                                 GetChildDtos(partition.False.ToList(), dto));
    }

    public static List<DTOPropertyDefinition> GetPropertyTypeDefinitions(this GenericDTO dto)
    {
        // Keeps definitions whose PropType equals 1, in index order.
        return dto.GetPropertyDefinitions().Where(item => item.PropType == 1)
                                                  .ToList();
    }

    /// <summary>
    /// Returns null when get_Values yields null for the name built from 204960, otherwise the
    /// value's ToString. No presence check is made first, and the other string getters follow this
    /// same pattern.
    /// </summary>
    public static string GetProperty204960(this GenericDTO dto)
    {
        string text = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204960));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    /// <summary>
    /// Writes the given string as is, null included, under the same name GetProperty204960 reads.
    /// </summary>
    public static void SetProperty204960(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204960), value);

    /// <summary>
    /// Uses the same null-or-ToString pattern but with DictionaryNames.PropertyNames.DESCRIPTION
    /// directly instead of a CALVARA lookup.
    /// </summary>
    public static string GetDescription(this GenericDTO dto)
    {
        string text = null;
        var    value = dto.get_Values(DictionaryNames.PropertyNames.DESCRIPTION);
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetDescription(this GenericDTO dto, string value) => dto
       .set_Values(DictionaryNames.PropertyNames.DESCRIPTION, value);

    public static string GetProperty200008(this GenericDTO dto)
    {
        string text = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(200008));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetProperty200008(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(200008), value);

    /// <summary>
    /// Tests only that the name resolves to an index, so this can be true while GetProperty204980
    /// returns null for an unset value.
    /// </summary>
    public static bool HasProperty204980(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204980)) !=
                                                            -1;

    public static string GetProperty204980(this GenericDTO dto)
    {
        string text            = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204980));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetProperty204980(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204980), value);

    public static bool HasProperty198826(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198826)) !=
                                                            -1;

    public static string GetProperty198826(this GenericDTO dto)
    {
        string text            = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198826));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetProperty198826(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198826), value);

    public static bool HasProperty199972(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199972)) !=
                                                            -1;

    public static string GetProperty199972(this GenericDTO dto)
    {
        string text            = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199972));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetProperty199972(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199972), value);

    public static bool HasFlag204996(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204996)) !=
                                                            -1;

    /// <summary>
    /// Defaults to false when the value is null. Otherwise Convert.ToBoolean decides, so a stored
    /// true, the string "True" or a non-zero number give true, and a string that is not a boolean
    /// literal throws FormatException.
    /// </summary>
    public static bool GetFlag204996(this GenericDTO dto)
    {
        var flag = false;
        var value        = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204996));
        if (value is not null)
        {
            flag = Convert.ToBoolean(value);
        }
        return flag;
    }

    /// <summary>
    /// Stores the bool itself, which GetFlag204996 reads back through Convert.ToBoolean.
    /// </summary>
    public static void SetFlag204996(this GenericDTO dto, bool value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204996), value);

    public static bool HasProperty205018(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205018)) !=
                                                            -1;

    public static string GetProperty205018(this GenericDTO dto)
    {
        string text = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205018));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetProperty205018(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205018), value);

    public static bool HasProperty198840(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198840)) !=
                                                            -1;

    public static string GetProperty198840(this GenericDTO dto)
    {
        string text            = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198840));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetProperty198840(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198840), value);

    /// <summary>
    /// The number uses the name from 204430 and the alternate number the name from 204466.
    /// TryGetNumber and TrySetNumber choose between the two.
    /// </summary>
    public static string GetNumber(this GenericDTO dto)
    {
        string text             = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204430));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static bool HasNumber(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204430)) !=
                                                            -1;

    public static void SetNumber(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204430), value);

    public static string GetAlternateNumber(this GenericDTO dto)
    {
        string text             = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204466));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static bool HasAlternateNumber(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204466)) !=
                                                            -1;

    public static void SetAlternateNumber(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204466), value);

    /// <summary>
    /// The alternate number wins whenever its property exists, even if its value is null. Example:
    /// a DTO with number "12" and an unset alternate returns true with number null. Only when
    /// neither property exists does it return false, with number set to null.
    /// </summary>
    public static bool TryGetNumber(this GenericDTO dto,
                                    out string     number)
    {
        if (dto.HasAlternateNumber())
        {
            number = dto.GetAlternateNumber();
            return true;
        }

        if (dto.HasNumber())
        {
            number = dto.GetNumber();
            return true;
        }

        number = null;
        return false;
    }

    /// <summary>
    /// Picks the same property TryGetNumber would read, alternate first, so a set followed by a get
    /// reaches the same slot. When neither property exists, no set_Values call is made and the
    /// result is false.
    /// </summary>
    public static bool TrySetNumber(this GenericDTO dto, string number)
    {
        if (dto.HasAlternateNumber())
        {
            dto.SetAlternateNumber(number);
            return true;
        }

        if (dto.HasNumber())
        {
            dto.SetNumber(number);
            return true;
        }

        return false;
    }

    /// <summary>
    /// The Require.NotNull guard is given the DTO first. Both indices are resolved from the names
    /// for 199424 and 199442, then x and y are written in that order.
    /// </summary>
    public static void SetPosition(this GenericDTO dto, double x, double y)
    {
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(dto,
                                                                                      CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205050));
        var xIndex = dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199424));
        var yIndex = dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199442));

        dto.set_Values(xIndex, x);
        dto.set_Values(yIndex, y);
    }

    /// <summary>
    /// Coordinates come through GetDoubleValue, so a missing or null coordinate becomes 0. Z is
    /// XYZ.Zero.Z, which is 0, so the point always lies in the z = 0 plane; for example, x stored
    /// as 3.5 with y absent gives (3.5, 0, 0).
    /// </summary>
    public static XYZ GetPosition(this GenericDTO dto)
    {
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(dto,
                                                                                      CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205050));
        var xIndex =
            dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199424));
        var yIndex =
            dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199442));

        return new XYZ(GetDoubleValue(dto, xIndex),
                       GetDoubleValue(dto, yIndex), XYZ.Zero.Z);
    }

    /// <summary>
    /// Index -1 for an absent property and a null value both give 0. Otherwise the value's ToString
    /// is parsed with double.Parse, which follows the current culture's number format.
    /// </summary>
    private static double GetDoubleValue(GenericDTO dto, int index)
    {
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(dto,
                                                                                      CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205050));
        double result = 0;
        if (index != -1)
        {
            var value =
                dto.get_Values(index);
            if (value is not null)
            {
                result = double.Parse(value.ToString());
            }
        }

        return result;
    }

    /// <summary>
    /// Runs the whole GetLinkedDto lookup and discards the result, so it costs as much as fetching
    /// the linked DTO.
    /// </summary>
    public static bool HasLinkedDto(this GenericDTO dto) => dto.GetLinkedDto() != null;

    /// <summary>
    /// Returns null when the property for 199172 is absent or when GetFirstReferencedDto finds no
    /// reference there.
    /// </summary>
    public static GenericDTO GetLinkedDto(this GenericDTO dto)
    {
        GenericDTO linked = null;
        var        index =
            dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199172));
        if (index != -1)
        {
            linked = dto.GetFirstReferencedDto(index);
        }

        return linked;
    }

    /// <summary>
    /// The Require.True guard is passed whether the definition at index is DTO-typed, before the
    /// value is read. The as-cast turns a non-collection value into null.
    /// </summary>
    public static GenericDTO GetFirstReferencedDto(this GenericDTO dto, int index)
    {
        GenericDTO referenced = null;
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(dto.GetPropertyDefinition(index)
                                                                                           .DataType == EDataType.DTO);
        DTOReferenceCollection references =
            dto.get_Values(index) as DTOReferenceCollection;
        // A null or empty collection leaves the result null, and only element 0 is unwrapped, so
        // later references in the same property are ignored.
        if (references is not null && references.Count > 0)
        {
            referenced = (references[0] as SoftDTOReference).DTOInstance as GenericDTO;
        }

        return referenced;
    }

    /// <summary>
    /// Unlike the ToString-based getters, the as string cast gives null for any stored value that
    /// is not a string, such as a number.
    /// </summary>
    public static string GetProperty199530(this GenericDTO dto)
    {
        var index = dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199530));
        if (index == -1)
        {
            return null;
        }

        return dto.get_Values(index) as string;
    }

    public static bool HasProperty199862(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199862)) !=
                                                            -1;

    /// <summary>
    /// True only when a linked DTO resolves and the property for 199862 is absent from this DTO
    /// itself, not from the linked one.
    /// </summary>
    public static bool HasLinkedDtoWithoutProperty199862(this GenericDTO dto) => dto.HasLinkedDto() && !dto.HasProperty199862();

    /// <summary>
    /// Returns an empty, non-null list when the property for 198946 is absent.
    /// </summary>
    public static List<GenericDTO> GetReferencedDtos198946(this GenericDTO dto)
    {
        List<GenericDTO> referenced = new List<GenericDTO>();
        var              index = dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198946));
        if (index != -1)
        {
            // Wraps the single definition in a list so the private GetChildDtos can be reused.
            // Every reference in that property is returned, unlike GetFirstReferencedDto, which
            // returns only the first.
            referenced = GetChildDtos(new List<DTOPropertyDefinition>()
                                                                                                                    {
                                                                                                                        dto
                                                                                                                           .GetPropertyDefinition(
                                                                                                                               index)
                                                                                                                    }, dto);
        }

        return referenced;
    }

    public static bool HasProperty199486(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199486)) !=
                                                            -1;

    public static string GetProperty199486(this GenericDTO dto)
    {
        string text            = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199486));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    public static void SetProperty199486(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199486), value);

    public static bool HasProperty199472(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199472)) !=
                                                            -1;

    public static void SetProperty199472(this GenericDTO dto, string value) => dto
       .set_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199472), value);

    public static bool HasProperty199948(this GenericDTO dto) => dto.get_IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199948)) !=
                                                            -1;

    public static string GetProperty199948(this GenericDTO dto)
    {
        string text             = null;
        var    value = dto.get_Values(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199948));
        if (value is not null)
        {
            text = value.ToString();
        }
        return text;
    }

    /// <summary>
    /// True only for a DTO that IsSpecialType accepts and that also has a non-null value for the
    /// name from 204430 or, failing that, 205060. Both values are read through DTOParser.GetValue
    /// rather than get_Values, and a null dto gives false because IsSpecialType handles null.
    /// </summary>
    public static bool IsSpecialTypeWithNumber(this GenericDTO dto)
    {
        var isSpecialType = dto.IsSpecialType();
        if (isSpecialType)
        {
            var number                                            = DTOParser.GetValue(dto, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204430));
            if (number is not null) { return true; }

            var otherValue = DTOParser.GetValue(dto, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205060));
            if (otherValue is not null) { return true; }
        }

        return false;
    }

    public static bool IsSpecialType(this GenericDTO dto)
    {
        // The type name is kept only if it is a string, so null, empty and non-string values all
        // lead to false.
        string typeName = dto != null ? DTOParser.GetValue(dto, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199994)) as string : null;
        // Requires an exact, case-sensitive string match against the name produced from 204656.
        return !string.IsNullOrEmpty(typeName) && CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204656).Equals(typeName);
    }

    /// <summary>
    /// Tries the DTO's own properties first, then only its direct children in GetChildDtos order,
    /// and writes to the first child whose get_IndexOf finds the name. The result comes from the
    /// last index examined: a hit gives true, and with no hit the index ends at -1, so false.
    /// </summary>
    public static bool TrySetValue(this GenericDTO dto, string propertyName, object value)
    {
        int index = dto.get_IndexOf(propertyName);
        if (index >= 0)
        {
            dto.set_Values(index, value);
        }
        else
        {
            // Children are collected only when the parent lacks the name, so a parent property
            // always shadows a child property of the same name.
            foreach (GenericDTO child in dto.GetChildDtos())
            {
                index = child.get_IndexOf(propertyName);
                if (index >= 0)
                {
                    child.set_Values(index, value);
                    // Stopping at the first match leaves any later child with the same property
                    // unchanged and keeps index non-negative for the return.
                    break;
                }
            }
        }

        return index >= 0;
    }

    /// <summary>
    /// Follows the same search order as TrySetValue, and value stays null when it returns false. A
    /// found property whose value is null also returns true with value null, so the result says the
    /// name exists, not that it holds data.
    /// </summary>
    public static bool TryGetValue(this GenericDTO dto,
                                   string       propertyName,
                                   out          object   value)
    {
        value = null;
        int index = dto.get_IndexOf(propertyName);
        if (index >= 0)
        {
            value = dto.get_Values(index);
        }
        else
        {
            foreach (GenericDTO child in dto.GetChildDtos())
            {
                // Reassigned for every child, so when no child matches, the last lookup's -1 makes
                // the method return false.
                index=child.get_IndexOf(propertyName);
                if (index >= 0)
                {
                    value = child.get_Values(index);
                    break;
                }
            }
        }

        return index >= 0;
    }
}
