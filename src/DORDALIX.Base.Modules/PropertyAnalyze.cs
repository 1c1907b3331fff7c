/*
 * Read-only holder for one analyzed property: its name, its type and the types of the attributes
 * found on it.
 */
using System;
using System.Collections.Generic;

namespace DORDALIX.Base.Modules
{
    public class PropertyAnalyze
    {
        public PropertyAnalyze(string name, Type propertyType, List<Type> attributes)
        {
            Name = name;
            PropertyType = propertyType;
            Attributes = attributes;
        }

        public string Name { get; }
        public Type PropertyType { get; }
        public List<Type> Attributes { get; }
    }
}
