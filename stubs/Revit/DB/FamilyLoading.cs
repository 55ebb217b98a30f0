// Stands in for Revit's API: family loading and editing behind Document.LoadFamily and Document.EditFamily.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB;

static class FamilyLoading
{
    internal static Document Open(Document project, string path)
    {
        foreach (Document open in project.Application.Documents) if (open.PathName == path) return open;
        return File.Exists(path) ? project.Application.OpenDocumentFile(path) : null;
    }

    internal static Family Load(Document familyDocument, Document target, IFamilyLoadOptions options)
    {
        var name = familyDocument.Title;
        var family = target.Elements.OfType<Family>().FirstOrDefault(f => f.Name == name);
        bool overwrite = true;
        if (family != null)
        {
            var inUse = target.Elements.OfType<FamilyInstance>().Any(i => i.Symbol?.Family == family);
            if (options == null || !options.OnFamilyFound(inUse, out overwrite)) return family;
        }
        else family = target.Add(new Family { Name = name, Category = familyDocument.OwnerFamily?.FamilyCategory });

        var manager = familyDocument.FamilyManager;
        var types = manager.Types.Items.Count > 0 ? manager.Types.Items : new List<FamilyType> { new FamilyType(name) };
        foreach (var type in types)
        {
            var symbol = target.Elements.OfType<FamilySymbol>().FirstOrDefault(s => s.Family == family && s.Name == type.Name)
                ?? target.Add(new FamilySymbol { Name = type.Name, Family = family });
            foreach (var p in manager.Parameters.Items.Where(p => !p.IsInstance))
            {
                var parameter = symbol.get_Parameter(p.Definition) ?? symbol.AddParameter(p.Definition, p.StorageType);
                if (overwrite) parameter.Load(type.Values.TryGetValue(p, out var v) ? v : null);
            }
        }
        family.InstanceParameters = manager.Parameters.Items.Where(p => p.IsInstance).ToList();
        return family;
    }

    internal static Document Edit(Family family)
    {
        var document = new Document(family.Document.Application) { Title = family.Name, PathName = family.Name + ".rfa", IsFamilyDocument = true };
        document.OwnerFamily = document.Add(new Family { Name = family.Name, Category = family.FamilyCategory });
        var manager = document.FamilyManager;
        var byDefinition = new Dictionary<Definition, FamilyParameter>();
        foreach (var p in family.InstanceParameters) { manager.Parameters.Items.Add(p); byDefinition[p.Definition] = p; }
        foreach (var symbol in family.Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == family))
        {
            var type = new FamilyType(symbol.Name);
            manager.Types.Items.Add(type);
            foreach (Parameter p in symbol.Parameters)
            {
                if (!byDefinition.TryGetValue(p.Definition, out var fp))
                {
                    fp = byDefinition[p.Definition] = new FamilyParameter(p.Definition, p.StorageType, false, p.Id);
                    manager.Parameters.Items.Add(fp);
                }
                if (p.HasValue) type.Values[fp] = p.Value;
            }
        }
        manager.CurrentType = manager.Types.Items.FirstOrDefault();
        document.Application.Documents.Insert(document);
        return document;
    }
}
