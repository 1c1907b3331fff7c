using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DORDALIX.Base.Modules
{
    public class ModuleAnalyzer
    {
        public Dictionary<string, PropertyAnalyze> Analyze(Type analyzedClass)
        {
            var output = new Dictionary<string, PropertyAnalyze>();

            // GetProperties() with no flags returns public instance and static properties,
            // including inherited ones; a property hidden with "new" can appear twice by name,
            // and only the first one found, the one the class itself shows, is kept.
            foreach(var property in analyzedClass.GetProperties())
            {
                // Passing true also collects attributes inherited from base declarations; only
                // each attribute's type is kept, so repeated attributes of one kind yield
                // duplicate entries.
                var attributes = Attribute.GetCustomAttributes(property, true)
                    .Select(x => x.GetType()).ToList();
                var propertyAnalyze = new PropertyAnalyze(property.Name, property.PropertyType, attributes);
                output.TryAdd(property.Name, propertyAnalyze);
            }

            return output;
        }
    }
}
