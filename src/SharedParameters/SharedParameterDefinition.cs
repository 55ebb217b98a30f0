/*
 * Holds one shared parameter's guid, name, data type, data category, group and visibility as
 * read-only fields. The constructor sets them once. The copy constructor duplicates another
 * definition field by field.
 */
using System;

namespace SharedParameters
{
    public class SharedParameterDefinition
    {
        private readonly Guid guid;
        private readonly string name;
        private readonly string dataType;
        private readonly string dataCategory;
        private readonly int group;
        private readonly bool visible;

        public Guid Guid => guid;

        public string Name => name;

        public string DataType => dataType;

        public string DataCategory => dataCategory;

        public int Group => group;

        public bool Visible => visible;

        /// <summary>
        /// Private, so outside code cannot create a definition whose fields are all defaults.
        /// </summary>
        private SharedParameterDefinition()
        {
        }

        public SharedParameterDefinition(Guid guid, string name, string dataType, string dataCategory, int group, bool visible)
        {
            this.guid = guid;
            this.name = name;
            this.dataType = dataType;
            this.dataCategory = dataCategory;
            this.group = group;
            this.visible = visible;
        }

        /// <summary>
        /// other must not be null, because its properties are read directly.
        /// </summary>
        public SharedParameterDefinition(SharedParameterDefinition other)
        {
            guid = other.Guid;
            name = other.Name;
            dataType = other.DataType;
            dataCategory = other.DataCategory;
            group = other.Group;
            visible = other.Visible;
        }
    }
}
