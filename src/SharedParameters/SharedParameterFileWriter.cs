/*
 * Turns raw string rows into shared parameter definitions and writes them after a header to a file
 * in the temp folder, returning the file's path. WriteFile writes the header before GetParameters
 * parses the rows. A bad row therefore leaves a file that holds only the header.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SharedParameters
{
    public class SharedParameterFileWriter
    {
        private readonly string fileName;
        private readonly string header;
        private readonly List<string[]> rows;

        public SharedParameterFileWriter(string fileName, string header, List<string[]> rows)
        {
            this.fileName = fileName;
            this.header = header;
            this.rows = rows;
        }

        public string WriteFile()
        {
            // The file always goes in the user's temp folder under the given name, and any
            // existing file there is deleted first.
            string path = Path.Combine(Path.GetTempPath(), fileName);
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            File.WriteAllText(path, header);
            foreach (SharedParameterDefinition parameter in GetParameters())
            {
                // Each line is a prefix followed by six fields, all joined by the same separator
                // string. Visible is written as one of two table strings.
                string line = StringTable.Get(255148) + parameter.Guid.ToString() + StringTable.Get(255142) + parameter.Name + StringTable.Get(255142) + parameter.DataType + StringTable.Get(255142) + parameter.DataCategory + StringTable.Get(255142) + parameter.Group.ToString() + StringTable.Get(255142) + (parameter.Visible ? StringTable.Get(255164) : StringTable.Get(20554)) + Environment.NewLine;
                File.AppendAllText(path, line);
            }

            return path;
        }

        private List<SharedParameterDefinition> GetParameters()
        {
            List<SharedParameterDefinition> parameters = new List<SharedParameterDefinition>();
            foreach (string[] row in rows)
            {
                // A row needs at least six entries. row[0] must parse as a Guid and row[4] as an
                // int. Visible is false only when row[5] equals the same string that WriteFile
                // writes for false.
                SharedParameterDefinition parameter = new SharedParameterDefinition(new Guid(row[0]), row[1], row[2], row[3], int.Parse(row[4].ToString()), !row[5].Equals(StringTable.Get(20554)));
                parameters.Add(parameter);
            }

            return parameters;
        }
    }
}
