/*
 * Declares object-level and member-level writers that render a value to a TextWriter with a
 * context.
 */
using System.IO;
using Autodesk.Revit.DB;

namespace GDDICADHKODBMJKDHDGNOGAODOBINIIGIPAI
{
    public interface IObjectWriter
    {
        void Write(ObjectWriterContext context, object value, TextWriter writer);
    }

    public interface IMemberWriter
    {
        void Write(MemberWriterContext context, object value, TextWriter writer);
    }
}
